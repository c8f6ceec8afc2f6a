/*
 * Shows a thank-you bitmap and returns to the main menu when the player confirms. The constructor
 * names the control, sizes it to its image and binds input immediately. Gamepad A and the keyboard
 * A, Enter and Escape keys all call On_Accept, which builds a new GuiMainMenu and makes it the
 * canvas content. Each bind passes null as the press handler and On_Accept as the break handler.
 */
using GarageGames.Torque.GUI;
using GarageGames.Torque.Core;
using GarageGames.Torque.T2D;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GarageGames.Torque.Sim;
namespace StarterGame2D
{
    class GuiThankScreen : GUIBitmap, IGUIScreen
    {
        public GuiThankScreen()
        {
            Name = "GuiThankScreen";

            GUIBitmapStyle style = new GUIBitmapStyle();
            style.SizeToBitmap = true;
            Style = style;
            Bitmap ="data\\images\\ThanksScreen";

            SetupInputMap();
        }

        public void OnMainScreenWake(GUIControl mainGUI)
        {
        }

        private void SetupInputMap()
        {
            InputMap.BindCommand(Game.Instance.Player1ControllerIndex, (int)XGamePadDevice.GamePadObjects.A, null, new InputMap.BreakDelegate(On_Accept));

            int keyboard = InputManager.Instance.FindDevice("keyboard");

            InputMap.BindCommand(keyboard, (int)Keys.A, null, new InputMap.BreakDelegate(On_Accept));
            InputMap.BindCommand(keyboard, (int)Keys.Enter, null, new InputMap.BreakDelegate(On_Accept));
            InputMap.BindCommand(keyboard, (int)Keys.Escape, null, new InputMap.BreakDelegate(On_Accept));
        }

        private void On_Accept()
        {
            GuiMainMenu gui = new GuiMainMenu();
            GUICanvas.Instance.SetContentControl(gui);
        }
    }
}
