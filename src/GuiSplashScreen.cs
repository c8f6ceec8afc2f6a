using GarageGames.Torque.GUI;
using GarageGames.Torque.Sim;


namespace StarterGame2D
{
    /// <summary>
    /// Full-screen splash that shows one image and, once its fade has finished, hands on to the
    /// next step of the start-up chain in Game.
    /// </summary>
    class GuiSplashScreen : GUISplash, IGUIScreen
    {
        /// <summary>
        /// The same splash with no image. It is never shown, so it never hands on.
        /// </summary>
        public GuiSplashScreen() : this(null)
        {
        }

        public GuiSplashScreen(string bitmap)
        {
            Name = "GuiSplashScreen";

            // The style's default fade times are used.
            GUISplashStyle splashStyle = new GUISplashStyle();
            splashStyle.Bitmap = bitmap;
            Style = splashStyle;

            // The studio splash is the first of the chain; any other splash of this kind is the
            // sound engine's, which comes second.
            if (bitmap == "data\\images\\splashStudio")
                OnFadeFinished = delegate { Game.Instance.OnFinishedLoadSplashStudio(); };
            else
                OnFadeFinished = delegate { Game.Instance.OnFinishedLoadSplashGarageGames(); };
        }

        public void OnMainScreenWake(GUIControl mainGUI)
        {
        }
    }
}
