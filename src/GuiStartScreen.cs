/*
 * Shows the PushStart image and waits for input object 16 on device indices 0 through 3. The
 * device that triggers it is stored as player one's controller, and the screen is then replaced by
 * the main menu. The constructor sets the style, bitmap and bindings, so nothing else must be
 * called first.
 */
using GarageGames.Torque.GUI;
using GarageGames.Torque.Core;
using GarageGames.Torque.Sim;
using Color = Microsoft.Xna.Framework.Color;
using GarageGames.Torque.T2D;
using GarageGames.Torque.Util;
using GarageGames.Torque.MathUtil;


namespace StarterGame2D
{
    class GuiStartScreen : GUIBitmap, IGUIScreen
    {
        public GuiStartScreen()
        {
            Name = "GuiStartScreen";

            GUIBitmapStyle bitstyle = new GUIBitmapStyle();
            Style = bitstyle;
            Bitmap = "data\\images\\PushStart";

            SetupInputMap();
        }

        public void OnMainScreenWake(GUIControl mainGUI)
        {
            
        }

        private void SetupInputMap()
        {
            // Select is passed in the second delegate slot, the slot that receives _fireUp in the
            // tank controls, so it runs when the input is released.
            InputMap.BindCommand(0, 16, null, Select);
            InputMap.BindCommand(1, 16, null, Select);
            InputMap.BindCommand(2, 16, null, Select);
            InputMap.BindCommand(3, 16, null, Select);
        }

        private void Select()
        {
            // set player 1 to the player that pressed start!
            Game.Instance.Player1ControllerIndex = InputMap.DeviceNumber;
            // DeviceNumber is read before the menu replaces this screen, so the index saved is
            // that of the device whose input ran Select.
            GuiMainMenu menu = new GuiMainMenu();
            GUICanvas.Instance.SetContentControl(menu);
        }
    }
}
