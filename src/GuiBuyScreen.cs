/*
 * Shows the trial-mode buy screen as a bitmap control, starts the opening music when it is built,
 * and binds Player 1's A, B and X buttons. A returns to the main menu, B exits the game, and X
 * opens the Marketplace when the signed-in gamer may buy content, or the sign-in guide otherwise.
 * Every render checks the trial flag. Once the game is no longer a trial, the music is stopped and
 * the thank-you screen replaces this one.
 */
using Microsoft.Xna.Framework;
using GarageGames.Torque.Core;
using GarageGames.Torque.GUI;
using GarageGames.Torque.MathUtil;
using GarageGames.Torque.Sim;
using GarageGames.Torque.Materials;
using GarageGames.Torque.XNA;
using GarageGames.Torque.Util;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Audio;

namespace StarterGame2D
{
    public class GuiBuyScreen : GUIBitmap, IGUIScreen
    {
        /// <summary>
        /// Holds the cue returned when the music starts, so each path that leaves the screen (A, or
        /// the full-version switch in OnRender) can stop it at once.
        /// </summary>
        Cue openingMusic;


        public GuiBuyScreen()
        {
            Name = "GuiBuyScreen";
            GUIBitmapStyle style = new GUIBitmapStyle();
            style.SizeToBitmap = true;
            Style = style;
            Bitmap = "data\\images\\buyscreen";

            SetupInputMap();
            openingMusic = Game.Instance.SoundGroup.PlaySound("OpeningMusic");


        }

        public void OnMainScreenWake(GUIControl mainGUI)
        {
        }

 

        private void SetupInputMap()
        {
            InputMap.BindCommand(Game.Instance.Player1ControllerIndex, (int)XGamePadDevice.GamePadObjects.A,
                null, On_A);

            InputMap.BindCommand(Game.Instance.Player1ControllerIndex, (int)XGamePadDevice.GamePadObjects.B,
                null, On_B);
            InputMap.BindCommand(Game.Instance.Player1ControllerIndex, (int)XGamePadDevice.GamePadObjects.X,
                null, On_X);
 

        }


        public override void OnRender(Vector2 offset, RectangleF updateRect)
        {
            // This is checked on every frame, so a purchase made through the Marketplace is picked
            // up on the next render.
            if (!Guide.IsTrialMode)
            {
                openingMusic.Stop(AudioStopOptions.Immediate);
                     GuiThankScreen thankScreen = new GuiThankScreen();
                    GUICanvas.Instance.SetContentControl(thankScreen);
            }
            base.OnRender(offset, updateRect);
        }
		private void On_A()
		{
            openingMusic.Stop(AudioStopOptions.Immediate);

            GuiMainMenu mainMenu = new GuiMainMenu();
			GUICanvas.Instance.SetContentControl(mainMenu);


		}
        private void On_B()
        {
            TorqueEngineComponent.Instance.Exit();
        }
        private void On_X()
        {
            PlayerIndex playerIndex = (PlayerIndex)Game.Instance.
Player1ControllerIndex;
            if (CanBuyGame(playerIndex))
            {
                Guide.ShowMarketplace(
playerIndex);
            }
            else
            {
                // Opens one sign-in pane that accepts online profiles only, because CanBuyGame
                // requires a Live sign-in.
                Guide.ShowSignIn(1, true);
            }
        }
        public bool CanBuyGame(PlayerIndex player)
        {
            SignedInGamer gamer = Gamer.SignedInGamers[player];
            if (gamer == null)
                return false;
            if (!gamer.IsSignedInToLive)
                return false;
            return gamer.Privileges.AllowPurchaseContent;
        }
    }


}
