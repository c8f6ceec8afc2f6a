/*
 * Builds the main menu screen, a background bitmap with a vertical list of level buttons whose
 * targets depend on whether the game is in trial mode, and starts the opening music. The
 * constructor fills _buttons in display order, and MoveUp, MoveDown and Select walk that same list
 * through _currentSelection, so list index and on-screen slot always match. Each level callback
 * stops the music, switches the engine to a free time step, installs that level's play GUI and
 * loads its scene, then records in LevelID which level is loaded and which are paused.
 * Trial-locked entries and Buy Now all open the buy screen instead.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections;

using GarageGames.Torque.Core;
using GarageGames.Torque.Sim;
using GarageGames.Torque.GUI;
using GarageGames.Torque.MathUtil;
using GarageGames.Torque.Platform;
using GarageGames.Torque.T2D;
using GarageGames.Torque.XNA;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Audio;
using GarageGames.Torque.Util;


namespace StarterGame2D
{
    /// <summary>
    /// Inherits GUIBitmap, so the screen background comes from the Bitmap path set in the
    /// constructor, and each button is attached to this control through its Folder.
    /// </summary>
    class GuiMainMenu : GUIBitmap, IGUIScreen
    {
        /************************************************************************
         * MEMBER VARIABLES
         ************************************************************************/

        /// <summary>
        /// Buttons are button, just a container.
        /// </summary>
        private ArrayList _buttons = new ArrayList();

        private bool _showBuy = true;

        /// <summary>
        /// Index into _buttons of the focused button; it starts at 0 to match the first button,
        /// which the constructor focuses, and MoveUp and MoveDown keep it between 0 and Count - 1.
        /// </summary>
        private int _currentSelection = 0;

        /// <summary>
        /// Cue returned by the sound group in the constructor; each callback a button can reach
        /// stops it immediately before leaving the menu.
        /// </summary>
        public Cue openingMusic;

        
        

        public GuiMainMenu()
        {            
            Name = "GuiMainMenu";
            GUIBitmapStyle style = new GUIBitmapStyle();
            Style = style;

            // Path without an extension, used by the GUIBitmap base as the background image.
            Bitmap = @"data\images\MainMenuScreen";

            // The menu runs on a fixed step; each level callback switches to a free step before
            // loading its level.
            SetEngineTimeStepTo60FPS();

            // Setup up the buttons
            GUIButtonStyle mStyle2 = new GUIButtonStyle();
            
            mStyle2.FontType = "Courier22";
            mStyle2.TextColor[CustomColor.ColorBase] = new Color(0, 0, 0);
            mStyle2.TextColor[CustomColor.ColorHL] = Color.Red;
            mStyle2.TextColor[CustomColor.ColorNA] = Color.White;
            mStyle2.TextColor[CustomColor.ColorSEL] = Color.DarkRed;
            mStyle2.Alignment = TextAlignment.JustifyCenter;
            // Buttons need to be focusable because focus is moved between them by hand in MoveUp
            // and MoveDown.
            mStyle2.Focusable = true; 
            

            // To center things, you need to compute it based on your chosen screen size.
            float xOffset = 850.0f;
            // Buttons stack downward from here in steps of 50: y = 250, 300, 350 and 400 for the
            // levels, then 450 and 500 in trial mode, or 450 for Exit otherwise.
            float yOffset = 250.0f;

            

           
            GUIButton b = new GUIButton(Game.Instance.Player1ControllerIndex); 
            b.Style = mStyle2;
            b.Size = new Vector2(520, 100);
            // Left edge is the center minus half the width: 850 - 520 / 2 = 590.
            b.Position = new Vector2(xOffset - b.Size.X / 2, yOffset);
            b.Visible = true;
            b.Folder = this;
            b.ButtonText = "Level 1: Locus";
            b.OnSelectedDelegate = On_Option1_Select;
            // Focuses the first button before any key is pressed, matching the initial
            // _currentSelection of 0.
            b.OnGainFocus(null);
            _buttons.Add(b);

            // In trial mode levels 2 to 4 are still listed, but each one opens the buy screen
            // through On_Option7_Select rather than loading a level.
            if (Guide.IsTrialMode == true)
            {
                GUIButton b2 = new GUIButton(Game.Instance.Player1ControllerIndex);
                b2.Style = mStyle2;
                b2.Size = new Vector2(500, 100);
                // Centering uses the first button's width, b.Size.X = 520, so this 500-wide button
                // also starts at x = 590.
                b2.Position = new Vector2(xOffset - b.Size.X / 2, yOffset + 50);
                b2.Visible = true;
                b2.Folder = this;
                b2.ButtonText = "Level 2: Cordon - Full Version";
                b2.OnSelectedDelegate = On_Option7_Select;
                _buttons.Add(b2);

                GUIButton b3 = new GUIButton(Game.Instance.Player1ControllerIndex);
                b3.Style = mStyle2;
                b3.Size = new Vector2(500, 100);
                b3.Position = new Vector2(xOffset - b.Size.X / 2, yOffset + 100);
                b3.Visible = true;
                b3.Folder = this;
                b3.ButtonText = "Level 3: Gyre - Full Version";
                b3.OnSelectedDelegate = On_Option7_Select;
                _buttons.Add(b3);

                GUIButton b4 = new GUIButton(Game.Instance.Player1ControllerIndex);
                b4.Style = mStyle2;
                b4.Size = new Vector2(500, 100);
                b4.Position = new Vector2(xOffset - b.Size.X / 2, yOffset + 150);
                b4.Visible = true;
                b4.Folder = this;
                b4.ButtonText = "Level 4: Corona - Full Version";
                b4.OnSelectedDelegate = On_Option7_Select;
                _buttons.Add(b4);

            }            

            // Full version: same slots and order as the trial branch, but each button loads its
            // own level.
            if (Guide.IsTrialMode == false)
            {
                GUIButton b2 = new GUIButton(Game.Instance.Player1ControllerIndex);
                b2.Style = mStyle2;
                b2.Size = new Vector2(500, 100);
                b2.Position = new Vector2(xOffset - b.Size.X / 2, yOffset + 50);
                b2.Visible = true;
                b2.Folder = this;
                b2.ButtonText = "Level 2: Cordon";
                b2.OnSelectedDelegate = On_Option2_Select;
                _buttons.Add(b2);

                GUIButton b3 = new GUIButton(Game.Instance.Player1ControllerIndex);
                b3.Style = mStyle2;
                b3.Size = new Vector2(500, 100);
                b3.Position = new Vector2(xOffset - b.Size.X / 2, yOffset + 100);
                b3.Visible = true;
                b3.Folder = this;
                b3.ButtonText = "Level 3: Gyre";
                b3.OnSelectedDelegate = On_Option3_Select;
                _buttons.Add(b3);

                GUIButton b4 = new GUIButton(Game.Instance.Player1ControllerIndex);
                b4.Style = mStyle2;
                b4.Size = new Vector2(500, 100);
                b4.Position = new Vector2(xOffset - b.Size.X / 2, yOffset + 150);
                b4.Visible = true;
                b4.Folder = this;
                b4.ButtonText = "Level 4: Corona";
                b4.OnSelectedDelegate = On_Option4_Select;
                _buttons.Add(b4);
            }

            // Added after levels 2 to 4 and before Exit, so in trial mode Buy Now is index 4 and
            // Exit is index 5. The list order drives Up/Down order, so Buy Now is shown at +200,
            // above Exit at +250.
            if (Guide.IsTrialMode == true)
            {
                GUIButton b5 = new GUIButton(Game.Instance.Player1ControllerIndex);
                b5.Style = mStyle2;
                b5.Size = new Vector2(500, 100);
                b5.Position = new Vector2(xOffset - b.Size.X / 2, yOffset + 200);
                b5.Visible = true;
                b5.Folder = this;
                b5.ButtonText = "Buy Now";
                b5.OnSelectedDelegate = On_Option7_Select;
                _buttons.Add(b5);
            }

            

            GUIButton b6 = new GUIButton(Game.Instance.Player1ControllerIndex);
            b6.Style = mStyle2;
            b6.Size = new Vector2(500, 100);
            // Without the Buy Now button, Exit moves up into the +200 slot, y = 450, so the list
            // has no gap.
            b6.Position = new Vector2(xOffset - b.Size.X / 2, yOffset + (Guide.IsTrialMode ? 250 : 200));
            b6.Visible = true;
            b6.Folder = this;
            b6.ButtonText = "Exit";
            b6.OnSelectedDelegate = On_Option8_Select;
            _buttons.Add(b6);
            


            // Setup initial Levels
            LevelID.LocusStopSound = false;
            // LevelID is reached without an instance, so these flags outlive any one screen;
            // resetting them here clears values left over from an earlier level.
            LevelID.GyreStopSound = false;
            LevelID.CordonStopSound = false;
            LevelID.CoronaStopSound = false;


            SetupInputMap();
            

            // Unload any really old scene data.
            Game.Instance.SceneLoader.UnloadLastScene();

            // The returned Cue is kept in openingMusic so that every leaving callback can stop it.
            openingMusic = Game.Instance.SoundGroup.PlaySound("OpeningMusic");
        }
        


        /// <summary>
        /// Locks the XNA loop to a fixed 16 ms step, which is 1000 / 16 = 62.5 updates per second
        /// rather than exactly 60, with tick interpolation turned off.
        /// </summary>
        public static void SetEngineTimeStepTo60FPS()
        {
            ProcessList.Instance.UseInterpolation = false;
            TorqueEngineComponent.Instance.Game.IsFixedTimeStep = true;
            TorqueEngineComponent.Instance.Game.TargetElapsedTime = new TimeSpan(0, 0, 0, 0, 16);
        }

        /// <summary>
        /// Lets the XNA loop run at a variable rate, sets the process list's TickMS to 0 and keeps
        /// interpolation off; every level callback calls this before building its play GUI.
        /// </summary>
        public static void SetEngineTimeStepToFree()
        {
            ProcessList.Instance.TickMS = 0;
            ProcessList.Instance.UseInterpolation = false;
            TorqueEngineComponent.Instance.Game.IsFixedTimeStep = false;
        }
        
        /// <summary>
        /// Window callback.
        /// </summary>
        /// <param name="mainGUI"></param>
        public void OnMainScreenWake(GUIControl mainGUI)
        {
        }

        /// <summary>
        /// Just a channel to bind input to
        /// </summary>
        private void SetupInputMap()
        {
            // Gamepad A is bound straight to the Level 1 callback whatever button has focus, while
            // keyboard Enter goes through Select and the focused button.
            InputMap.BindCommand(Game.Instance.Player1ControllerIndex, (int)XGamePadDevice.GamePadObjects.A, null, On_Option1_Select);

            int keyboardDevice = InputManager.Instance.FindDevice("keyboard");
            InputMap.BindCommand(keyboardDevice, (int)Keys.Down, null, MoveDown);
            InputMap.BindCommand(keyboardDevice, (int)Keys.Up, null, MoveUp);
            InputMap.BindCommand(keyboardDevice, (int)Keys.Enter, null, Select);
            // Escape runs the same callback as the full-version Level 3 button.
            InputMap.BindCommand(keyboardDevice, (int)Keys.Escape, null, On_Option3_Select);

            // Runs after the buttons were chosen from IsTrialMode, so it only affects later reads,
            // such as the one in On_Option8_Select and in any menu built afterwards.
            Guide.SimulateTrialMode = true;


        }
        
        private void MoveDown()
        {
            // Stops at the last button rather than wrapping; with the six trial buttons, from
            // index 5 the test 6 < 6 fails and nothing changes.
            if (_currentSelection + 1 < _buttons.Count)
            {
                // Every button loses focus, not only the old one, so exactly one button is focused
                // afterwards.
                for (int i = 0; i < _buttons.Count; i++)
                    ((GUIButton)_buttons[i]).OnLoseFocus(null);

                _currentSelection++;
                ((GUIButton)_buttons[_currentSelection]).OnGainFocus(null);
            }
        }
        private void MoveUp()
        {
            // At index 0 the test fails, so Up on the top button does nothing.
            if (_currentSelection - 1 >= 0)
            {
                for (int i = 0; i < _buttons.Count; i++)
                    ((GUIButton)_buttons[i]).OnLoseFocus(null);

                _currentSelection--;
                ((GUIButton)_buttons[_currentSelection]).OnGainFocus(null);
            }

        }

        public override void OnRender(Vector2 offset, RectangleF updateRect)
        {
            base.OnRender(offset, updateRect);
        }        

        /// <summary>
        /// Calls the focused button's delegate directly; in trial mode, for example, index 4 is Buy
        /// Now and runs On_Option7_Select.
        /// </summary>
        private void Select()
        {
            ((GUIButton)_buttons[_currentSelection]).OnSelectedDelegate();
        }

       

        /// <summary>
        /// Callback for what to do when Start is selected.
        /// </summary>
        private void On_Option1_Select()
        {
            this.openingMusic.Stop(AudioStopOptions.Immediate);

            // The free step is set before the play GUI is created and the scene is loaded, so the
            // level runs on the variable loop.
            SetEngineTimeStepToFree();
            // Setup a play gui with the loaded level.
            GuiPlay playGui = new GuiPlay();
            GUICanvas.Instance.SetContentControl(playGui);

            // Load up level
            Game.Instance.SceneLoader.Load(@"data\levels\GreenLevel2.txscene");

            // Exactly one of the four IsPaused flags is left false, naming the level now running;
            // the other level callbacks follow the same pattern.
            LevelID.LocusIsLoaded = true;
            LevelID.LocusIsPaused = false;
            LevelID.CordonIsPaused = true;
            LevelID.GyreIsPaused = true;
            LevelID.CoronaIsPaused = true;

            // Level 1 resets the shared TimeLineTime, while levels 2 to 4 each reset their own
            // TimeLineTime field.
            LevelID.TimeLineTime = 0;
        }

        private void On_Option2_Select()
        {
            this.openingMusic.Stop(AudioStopOptions.Immediate);

            SetEngineTimeStepToFree();
            // Setup a play gui with the loaded level.
            GuiPlayLevel2 playGui = new GuiPlayLevel2();
            GUICanvas.Instance.SetContentControl(playGui);

            // Load up level
            Game.Instance.SceneLoader.Load(@"data\levels\OrangeLevel2.txscene");

            // Marks Cordon loaded and restarts its own timeline before setting the pause flags.
            LevelID.CordonIsLoaded = true;
            LevelID.TimeLineTimeCordon = 0;
            LevelID.LocusIsPaused = true;
            LevelID.CordonIsPaused = false;
            LevelID.GyreIsPaused = true;
            LevelID.CoronaIsPaused = true;
        }

        private void On_Option3_Select()
        {
            this.openingMusic.Stop(AudioStopOptions.Immediate);

            SetEngineTimeStepToFree();
            // Setup a play gui with the loaded level.
            GuiPlayLevel3 playGui = new GuiPlayLevel3();
            GUICanvas.Instance.SetContentControl(playGui);

            // Load up level
            Game.Instance.SceneLoader.Load(@"data\levels\WhiteLevel2.txscene");

            // Marks Gyre loaded and restarts its own timeline before setting the pause flags.
            LevelID.GyreIsLoaded = true;
            LevelID.TimeLineTimeGyre = 0;
            LevelID.LocusIsPaused = true;
            LevelID.CordonIsPaused = true;
            LevelID.GyreIsPaused = false;
            LevelID.CoronaIsPaused = true;
        }

        private void On_Option4_Select()
        {
            this.openingMusic.Stop(AudioStopOptions.Immediate);

            SetEngineTimeStepToFree();
            // Setup a play gui with the loaded level.
            GuiPlayLevel4 playGui = new GuiPlayLevel4();
            GUICanvas.Instance.SetContentControl(playGui);

            // Load up level
            Game.Instance.SceneLoader.Load(@"data\levels\BlackLevel2.txscene");

            // Marks Corona loaded and restarts its own timeline before setting the pause flags.
            LevelID.CoronaIsLoaded = true;
            LevelID.TimeLineTimeCorona = 0;
            LevelID.LocusIsPaused = true;
            LevelID.CordonIsPaused = true;
            LevelID.GyreIsPaused = true;
            LevelID.CoronaIsPaused = false;
        }

        private void On_Option5_Select()
        {
        }

        private void On_Option6_Select()
        {
            
        }

        /// <summary>
        /// Shared by every trial-locked level button and Buy Now; it does not call
        /// SetEngineTimeStepToFree, so the fixed step stays in place on the buy screen.
        /// </summary>
        private void On_Option7_Select()
        {
            this.openingMusic.Stop(AudioStopOptions.Immediate);

            GuiBuyScreen buyScreen = new GuiBuyScreen();
            GUICanvas.Instance.SetContentControl(buyScreen);
            
        }

        private void On_Option8_Select()
        {
            this.openingMusic.Stop(AudioStopOptions.Immediate);

            SetEngineTimeStepToFree();
            // Setup the exit.
            if (Guide.IsTrialMode == true)
            {
                GuiBuyScreen buyScreen = new GuiBuyScreen();
                GUICanvas.Instance.SetContentControl(buyScreen);
            }
            else
                TorqueEngineComponent.Instance.Exit();
            
        }

        

        private void NothingHere()
        {
        }        

    }
}
