namespace StarterGame2D
{
    /// <summary>
    /// The last splash of the start-up chain; when it has finished, the start screen follows.
    /// </summary>
    class GuiSplashScreen2 : GuiSplashScreen
    {
        public GuiSplashScreen2(string bitmap) : base(bitmap)
        {
            Name = "GuiSplashScreen2";

            OnFadeFinished = delegate { Game.Instance.OnFinishedLoadSplashLastPage(); };
        }
    }
}
