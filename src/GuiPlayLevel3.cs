/*
 * Builds a 1280 by 720 play screen that shows score and energy text and runs a level by switching
 * named spawners on and off. The constructor lays out the labels, sets the shared LevelID flags so
 * that only the Gyre timeline is unpaused, and queues InitializeGamePlay on the engine's game-time
 * schedule. That method hides named scene objects and leaves the StartBoss spawner as the only one
 * enabled. The static handlers change spawn groups through the group helpers, which look spawners
 * up by name on every call. OnRender refreshes the two labels from Game.Instance on every render.
 */
namespace StarterGame2D
{
    using System;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Input;
    using GarageGames.Torque.Core;
    using GarageGames.Torque.GUI;
    using GarageGames.Torque.MathUtil;
    using GarageGames.Torque.Materials;
    using GarageGames.Torque.Platform;
    using GarageGames.Torque.Sim;
    using GarageGames.Torque.SceneGraph;
    using GarageGames.Torque.Util;
    using GarageGames.Torque.Serialization;
    using GarageGames.Torque.XNA;
    using GarageGames.Torque.T2D;

   
    /// <summary>
    /// Keeps the label controls in fields so OnRender can rewrite their text. All the spawn logic
    /// is static and keeps no state in the instance; it reads and writes only engine objects and
    /// LevelID.
    /// </summary>
    public class GuiPlayLevel3 : GUISceneview, IGUIScreen
    {

        /// <summary>
        /// The constructor replaces this initializer's style with a fresh one. All three labels
        /// share the constructor's instance, so changing a property on it later changes every label
        /// at once.
        /// </summary>
        private GUITextStyle styleMain = new GUITextStyle();
        GUIText _playerScore1;
        GUIText _healthLevel;
        GUIBitmapStyle bitmapStyle = new GUIBitmapStyle();
        GUIBitmap _target;
        GUIText _gameText;
        /// <summary>
        /// Built as a field initializer, so a GuiSplashScreen is constructed each time this screen
        /// is, before the constructor body runs.
        /// </summary>
        GuiSplashScreen splash = new GuiSplashScreen();
        

        /// <summary>
        /// Only setup happens here, with no lookups in the scene. Those lookups are left to
        /// InitializeGamePlay, which runs from the schedule after this constructor has returned.
        /// </summary>
        public GuiPlayLevel3()
        {


            #region GUIScene 
            GUIStyle style = new GUIStyle();
            Name = "GuiPlay";
            Style = style;
            // Fixes the screen at 1280 by 720 units. The label positions below are absolute
            // coordinates inside that area.
            Size = new Vector2(1280, 720);
            // Parenting to GUICanvas.Instance places the screen on the canvas. Each label then
            // sets Folder to this, which makes it a child of this screen and not of the canvas.
            Folder = GUICanvas.Instance;

            styleMain = new GUITextStyle();
            styleMain.FontType = "Courier22";
            styleMain.TextColor[CustomColor.ColorBase] = Color.Black;
            // With SizeToText off, each label keeps its fixed Size and the centred text is laid
            // out inside that box; the box does not shrink to fit the text.
            styleMain.SizeToText = false;
            styleMain.Alignment = TextAlignment.JustifyCenter;
            styleMain.PreserveAspectRatio = true;
   
            #region Creation of PlayerScore
            _playerScore1 = new GUIText();
            _playerScore1.Style = styleMain;
            _playerScore1.Position = new Vector2(25, 25);
            _playerScore1.Size = new Vector2(400, 120);
            _playerScore1.Visible = true;
            _playerScore1.Folder = this;
            _playerScore1.Text = "Player Score:";
            #endregion
            
            #region Creation of HealthLevel
            _healthLevel = new GUIText();
            _healthLevel.Style = styleMain;
            // Together with the score label at x 25, this puts both labels along the top edge. The
            // energy label starts at x 780 and is 400 wide, so it ends at x 1180, which is 100
            // units short of the 1280 right edge.
            _healthLevel.Position = new Vector2(780, 25);
            _healthLevel.Size = new Vector2(400, 120);
            _healthLevel.Visible = true;
            _healthLevel.Folder = this;
            _healthLevel.Text = "Health Level";
            #endregion

            #region Creation of GameText
            _gameText = new GUIText();
            _gameText.Style = styleMain;
            // _bounds is read here, during construction, so this label is placed from whatever
            // bounds the control has at this moment. A later resize does not move it.
            _gameText.Position = new Vector2(_bounds.Width/2f, _bounds.Height/2f);
            _gameText.Size = new Vector2(400, 400);
            _gameText.Visible = true;
            _gameText.Folder = this;
            #endregion

            #region Creation of Target
            // With SizeToBitmap false, a bitmap drawn with this style keeps its own Size instead
            // of taking the image's dimensions.
            bitmapStyle = new GUIBitmapStyle();
            bitmapStyle.SizeToBitmap = false;
            #endregion
            
            #endregion

                    // GyreIsLoaded is set true here and cleared by InitializeGamePlay, so it is
                    // true only between construction and that callback's run. The Gyre timeline
                    // time restarts at 0.
                    LevelID.GyreIsLoaded = true;
                    LevelID.TimeLineTimeGyre = 0;   

                    // Only the Gyre pause flag is cleared. The other three are set true, whatever
                    // values they held before.
                    LevelID.LocusIsPaused = true;
                    LevelID.CordonIsPaused = true;
                    LevelID.GyreIsPaused = false;
                    LevelID.CoronaIsPaused = true;


            // GetMillisecondsFromSeconds(0) gives a 0 ms delay. InitializeGamePlay is still handed
            // to the game-time schedule instead of being called directly, so it runs from the
            // engine's scheduler and not inside this constructor.
            Game.Instance.Engine.GameTimeSchedule.Schedule(GetMillisecondsFromSeconds(0), InitializeGamePlay);
                   
            

        }

            
        /// <summary>
        /// Converts whole seconds to milliseconds for the scheduler, for example 5 gives 5000 and 0
        /// gives 0. This is plain int multiplication, so inputs above 2147483 overflow and negative
        /// inputs give negative delays.
        /// </summary>
        public int GetMillisecondsFromSeconds(int seconds)
        {
            return seconds*1000;
        }

        /// <summary>
        /// The constructor's callback, with the scheduler's signature; sender and args are not
        /// read. It clears GyreIsLoaded and GyreStopSound, hides five named scene objects, and then
        /// sets the spawners so that StartBoss is on and all ten groups are off.
        /// </summary>
        public void InitializeGamePlay(object sender, ScheduledEventArguments args)
        {
            LevelID.GyreIsLoaded = false;
            LevelID.GyreStopSound = false;

            // Each FindObject result is null-checked. A scene without one of these names skips
            // that object and does not throw, and the remaining objects are still hidden. The same
            // pattern runs through every helper below.
            T2DSceneObject startSign = TorqueObjectDatabase.Instance.FindObject<T2DSceneObject>("GStart");
            if (startSign != null)
            {
                startSign.Visible = false;
            }
            T2DSceneObject startSign2 = TorqueObjectDatabase.Instance.FindObject<T2DSceneObject>("GStart2");
            if (startSign2 != null)
            {
                startSign2.Visible = false;
            }
            T2DSceneObject startSign3 = TorqueObjectDatabase.Instance.FindObject<T2DSceneObject>("GStart3");
            if (startSign3 != null)
            {
                startSign3.Visible = false;
            }


            // Both result objects start hidden. OneFiftySeconds is the only code in this class
            // that shows WhiteWin again.
            T2DSceneObject whiteGameOver = TorqueObjectDatabase.Instance.FindObject<T2DSceneObject>("WhiteGameOver");
            if (whiteGameOver != null)
            {
                whiteGameOver.Visible = false;
            }

            T2DSceneObject whiteWin = TorqueObjectDatabase.Instance.FindObject<T2DSceneObject>("WhiteWin");
            if (whiteWin != null)
            {
                whiteWin.Visible = false;
            }


            // StartBoss and the groups use different spawner names, so the order of these calls
            // does not change the outcome. StartBoss ends on, and RS1A to RS5E and BS1A to BS5C
            // end off. StartBossFalse in FifteenSeconds is the call that turns StartBoss off.
            StartBossTrue();
            RedGroup1False();
            RedGroup2False();
            RedGroup3False();
            RedGroup4False();
            RedGroup5False();
            BlackGroup1False();
            BlackGroup2False();
            BlackGroup3False();
            BlackGroup4False();
            BlackGroup5False();
        }

        #region GyreTimeDelays

        // ****Stuff For Every Level***

        public static void FiveSeconds(object sender, ScheduledEventArguments args)
          {
              // Enables red group 1 and hides the Wwelcome object if it exists. Like every handler
              // in this region, it uses the scheduler's callback signature and ignores sender and
              // args.
              RedGroup1True();
              T2DSceneObject wWelcome = TorqueObjectDatabase.Instance.FindObject<T2DSceneObject>("Wwelcome");
              if (wWelcome != null)
              {
                  wWelcome.Visible = false;
              }
          }


        /// <summary>
        /// TenSeconds through TwentyFiveSeconds each enable one more red group, 2 to 5.
        /// OneFourtySeconds is the only handler that disables red groups, so the red spawners
        /// accumulate: once FiveSeconds to TwentyFiveSeconds have all run, all 25 are on.
        /// </summary>
        public static void TenSeconds(object sender, ScheduledEventArguments args)
        {
            RedGroup2True();
        }

        /// <summary>
        /// Also switches off the StartBoss spawner that InitializeGamePlay turned on. No other
        /// handler touches StartBoss.
        /// </summary>
        public static void FifteenSeconds(object sender, ScheduledEventArguments args)
        {
            RedGroup3True();
            StartBossFalse();
        }

        public static void TwentySeconds(object sender, ScheduledEventArguments args)
        {
            RedGroup4True();
        }

        public static void TwentyFiveSeconds(object sender, ScheduledEventArguments args)
        {
            RedGroup5True();
        }

        /// <summary>
        /// ThirtySeconds and ThirtyFiveSeconds both enable black group 1. Setting SpawnEnabled to
        /// true when it is already true leaves it unchanged, so the second call matters only if
        /// something turned the group off in between.
        /// </summary>
        public static void ThirtySeconds(object sender, ScheduledEventArguments args)
        {
            BlackGroup1True();
        }

        public static void ThirtyFiveSeconds(object sender, ScheduledEventArguments args)
        {
            BlackGroup1True();
        }

        /// <summary>
        /// This handler and the ones up to SixtySeconds each turn one black group on and the one
        /// before it off, for example on 2 and off 1 here. Run in order, they pass the spawning
        /// from group 2 through 5 and then back to group 1.
        /// </summary>
        public static void FourtySeconds(object sender, ScheduledEventArguments args)
        {
            BlackGroup2True();
            BlackGroup1False();
        }


        public static void FourtyFiveSeconds(object sender, ScheduledEventArguments args)
        {
            BlackGroup3True();
            BlackGroup2False();
        }

        public static void FiftySeconds(object sender, ScheduledEventArguments args)
        {
            BlackGroup4True();
            BlackGroup3False();
        }

        public static void FiftyFiveSeconds(object sender, ScheduledEventArguments args)
        {
            BlackGroup5True();
            BlackGroup4False();
        }

        public static void SixtySeconds(object sender, ScheduledEventArguments args)
        {
            BlackGroup1True();
            BlackGroup5False();
        }

        /// <summary>
        /// From here to OneHundredFiveSeconds, each black group is switched off by one handler and
        /// the next group is switched on by the following one: off 1, on 2, off 2, on 3, and so on
        /// up to off 5. None of these handlers turns two groups on together.
        /// </summary>
        public static void SixtyFiveSeconds(object sender, ScheduledEventArguments args)
        {
            BlackGroup1False();
        }

        public static void SeventySeconds(object sender, ScheduledEventArguments args)
        {
            BlackGroup2True();
        }

        public static void SeventyFiveSeconds(object sender, ScheduledEventArguments args)
        {
            BlackGroup2False();
        }

        public static void EightySeconds(object sender, ScheduledEventArguments args)
        {
            BlackGroup3True();
        }

        public static void EightyFiveSeconds(object sender, ScheduledEventArguments args)
        {
            BlackGroup3False();
        }

        public static void NinetySeconds(object sender, ScheduledEventArguments args)
        {
            BlackGroup4True();
        }

        public static void NinetyFiveSeconds(object sender, ScheduledEventArguments args)
        {
            BlackGroup4False();
        }

        public static void OneHundredSeconds(object sender, ScheduledEventArguments args)
        {
            BlackGroup5True();
        }

        public static void OneHundredFiveSeconds(object sender, ScheduledEventArguments args)
        {
            BlackGroup5False();
        }

        /// <summary>
        /// Turns black groups 2 and 5 on together, and OneFifteenSeconds turns off the same pair.
        /// The earlier handlers turn at most one group on per call.
        /// </summary>
        public static void OneTenSeconds(object sender, ScheduledEventArguments args)
        {
            BlackGroup2True();
            BlackGroup5True();
        }

        public static void OneFifteenSeconds(object sender, ScheduledEventArguments args)
        {
            BlackGroup2False();
            BlackGroup5False();
        }

        public static void OneTwentySeconds(object sender, ScheduledEventArguments args)
        {

            BlackGroup3True();
        }

        /// <summary>
        /// The calls run in order and the last write to a spawner wins. Group 4 is switched on and
        /// then off within this one call, so the net effect is group 3 off, group 1 on and group 4
        /// off.
        /// </summary>
        public static void OneTwentyFiveSeconds(object sender, ScheduledEventArguments args)
        {

            BlackGroup3False();
            BlackGroup4True();
            BlackGroup1True();
            BlackGroup4False();
        }


        /// <summary>
        /// Empty body, so calling it changes nothing. OneThrityFiveSeconds then turns off the black
        /// group 1 that OneTwentyFiveSeconds enabled.
        /// </summary>
        public static void OneThritySeconds(object sender, ScheduledEventArguments args)
        {
        }

        public static void OneThrityFiveSeconds(object sender, ScheduledEventArguments args)
        {
            BlackGroup1False();
        }

        /// <summary>
        /// Switches off all five red groups and black groups 2 and 5. Black groups 1, 3 and 4 are
        /// not touched here; OneThrityFiveSeconds and OneTwentyFiveSeconds are the handlers that
        /// disable them.
        /// </summary>
        public static void OneFourtySeconds(object sender, ScheduledEventArguments args)
        {
            RedGroup1False();
            RedGroup2False();
            RedGroup3False();
            RedGroup4False();
            RedGroup5False();
            BlackGroup2False();
            BlackGroup5False();
        }


        /// <summary>
        /// Empty handler; calling it has no effect.
        /// </summary>
        public static void OneFourtyFiveSeconds(object sender, ScheduledEventArguments args)
        {

        }

        /// <summary>
        /// Shows WhiteWin if it exists and sets the engine's GameTimeScale to 0.
        /// OneFiftyFiveSeconds is the handler that restores the scale to 1.
        /// </summary>
        public static void OneFiftySeconds(object sender, ScheduledEventArguments args)
        {

            T2DSceneObject whiteWin = TorqueObjectDatabase.Instance.FindObject<T2DSceneObject>("WhiteWin");
            if (whiteWin != null)
            {
                whiteWin.Visible = true;
            }


            // A scale of 0 stops game time from advancing, so anything driven by scaled game time
            // stands still while real time continues.
            Game.Instance.Engine.GameTimeScale = 0;
        }

        public static void OneFiftyFiveSeconds(object sender, ScheduledEventArguments args)
         {


             // The scale is restored to 1 first, so the _doneHereGyre call below runs with game
             // time advancing at the normal rate.
             Game.Instance.Engine.GameTimeScale = 1;
             in_DualStickControls._doneHereGyre();
             // GyreStopSound is set true here and then set false again two statements later. The
             // net result of this method is that all four StopSound flags end false.
             LevelID.GyreStopSound = true;

             LevelID.LocusStopSound = false;
             LevelID.GyreStopSound = false;
             LevelID.CordonStopSound = false;
             LevelID.CoronaStopSound = false;

             // Forces a full garbage collection of all generations at this point, on the thread
             // that runs this handler.
             GC.Collect();

         }

        /// <summary>
        /// OneSixtySeconds and OneSixtyFiveSeconds are static, with empty bodies.
        /// </summary>
        public static void OneSixtySeconds(object sender, ScheduledEventArguments args)
         {

         }

         public static void OneSixtyFiveSeconds(object sender, ScheduledEventArguments args)
         {

         }

         /// <summary>
         /// From here on the handlers are instance methods, not static. Scheduling one needs a
         /// GuiPlayLevel3 object to bind the delegate to. Every one of them, up to
         /// ThreeHundredSeconds, has an empty body and changes no state.
         /// </summary>
         public void OneSevetySeconds(object sender, ScheduledEventArguments args)
         {

         }


         public void OneSevetyFiveSeconds(object sender, ScheduledEventArguments args)
         {

         }

         public void OneEightySeconds(object sender, ScheduledEventArguments args)
         {

         }

         public void OneEightyFiveSeconds(object sender, ScheduledEventArguments args)
         {

         }

         public void OneNinetySeconds(object sender, ScheduledEventArguments args)
         {

         }

         public void OneNinetyFiveSeconds(object sender, ScheduledEventArguments args)
         {

         }

         public void TwoHundredSeconds(object sender, ScheduledEventArguments args)
         {

         }

         public void TwoHundredFiveSeconds(object sender, ScheduledEventArguments args)
         {

         }

         public void TwoTenSeconds(object sender, ScheduledEventArguments args)
         {

         }

         public void TwoFifteenSeconds(object sender, ScheduledEventArguments args)
         {

         }

         public void TwoTwentySeconds(object sender, ScheduledEventArguments args)
         {

         }

         public void TwoTwentyFiveSeconds(object sender, ScheduledEventArguments args)
         {

         }

         public void TwoThritySeconds(object sender, ScheduledEventArguments args)
         {

         }

         public void TwoThrityFiveSeconds(object sender, ScheduledEventArguments args)
         {

         }

         public void TwoFourtySeconds(object sender, ScheduledEventArguments args)
         {

         }


         public void TwoFourtyFiveSeconds(object sender, ScheduledEventArguments args)
         {

         }

         public void TwoFiftySeconds(object sender, ScheduledEventArguments args)
         {

         }

         public void TwoFiftyFiveSeconds(object sender, ScheduledEventArguments args)
         {

         }

         public void TwoSixtySeconds(object sender, ScheduledEventArguments args)
         {

         }

         public void TwoSixtyFiveSeconds(object sender, ScheduledEventArguments args)
         {

         }

         public void TwoSevetySeconds(object sender, ScheduledEventArguments args)
         {

         }

         public void TwoSevetyFiveSeconds(object sender, ScheduledEventArguments args)
         {

         }

         public void TwoEightySeconds(object sender, ScheduledEventArguments args)
         {

         }

         public void TwoEightyFiveSeconds(object sender, ScheduledEventArguments args)
         {

         }

         public void TwoNinetySeconds(object sender, ScheduledEventArguments args)
         {

         }

         public void TwoNinetyFiveSeconds(object sender, ScheduledEventArguments args)
         {

         }

         /// <summary>
         /// The last handler in the region; like the other instance handlers it has an empty body.
         /// </summary>
         public void ThreeHundredSeconds(object sender, ScheduledEventArguments args)
         {

         }

        #endregion

        #region SpawnGroupMethods

        /// <summary>
        /// Looks up the five red spawners RS1A to RS1E by name on every call instead of caching
        /// them, so it acts on whatever objects the database holds at call time. A name that is not
        /// found is skipped and the rest are still set. Calling it twice leaves the same state as
        /// calling it once.
        /// </summary>
        public static void RedGroup1True()
        {
            T2DSpawnObject redSweet1one = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("RS1A");
            T2DSpawnObject redSweet1two = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("RS1B");
            T2DSpawnObject redSweet1three = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("RS1C");
            T2DSpawnObject redSweet1four = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("RS1D");
            T2DSpawnObject redSweet1five = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("RS1E");
            if (redSweet1one != null) redSweet1one.SpawnEnabled = true;
            if (redSweet1two != null) redSweet1two.SpawnEnabled = true;
            if (redSweet1three != null) redSweet1three.SpawnEnabled = true;
            if (redSweet1four != null) redSweet1four.SpawnEnabled = true;
            if (redSweet1five != null) redSweet1five.SpawnEnabled = true;
        }

        /// <summary>
        /// Mirror of RedGroup1True: the same five names, with SpawnEnabled set to false instead of
        /// true.
        /// </summary>
        public static void RedGroup1False()
        {
            T2DSpawnObject redSweet1one = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("RS1A");
            T2DSpawnObject redSweet1two = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("RS1B");
            T2DSpawnObject redSweet1three = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("RS1C");
            T2DSpawnObject redSweet1four = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("RS1D");
            T2DSpawnObject redSweet1five = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("RS1E");

            if (redSweet1one != null) redSweet1one.SpawnEnabled = false;
            if (redSweet1two != null) redSweet1two.SpawnEnabled = false;
            if (redSweet1three != null) redSweet1three.SpawnEnabled = false;
            if (redSweet1four != null) redSweet1four.SpawnEnabled = false;
            if (redSweet1five != null) redSweet1five.SpawnEnabled = false;           
        }

        /// <summary>
        /// Groups 2 to 5 repeat the group 1 pair with the prefixes RS2 to RS5. The names are
        /// written out in both the True and the False method, so renaming a spawner or changing a
        /// group's size means editing both methods together.
        /// </summary>
        public static void RedGroup2True()
        {
            T2DSpawnObject redSweet2one = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("RS2A");
            T2DSpawnObject redSweet2two = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("RS2B");
            T2DSpawnObject redSweet2three = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("RS2C");
            T2DSpawnObject redSweet2four = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("RS2D");
            T2DSpawnObject redSweet2five = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("RS2E");
            if (redSweet2one != null) redSweet2one.SpawnEnabled = true;
            if (redSweet2two != null) redSweet2two.SpawnEnabled = true;
            if (redSweet2three != null) redSweet2three.SpawnEnabled = true;
            if (redSweet2four != null) redSweet2four.SpawnEnabled = true;
            if (redSweet2five != null) redSweet2five.SpawnEnabled = true;
        }

        public static void RedGroup2False()
        {
            T2DSpawnObject redSweet2one = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("RS2A");
            T2DSpawnObject redSweet2two = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("RS2B");
            T2DSpawnObject redSweet2three = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("RS2C");
            T2DSpawnObject redSweet2four = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("RS2D");
            T2DSpawnObject redSweet2five = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("RS2E");
            if (redSweet2one != null) redSweet2one.SpawnEnabled = false;
            if (redSweet2two != null) redSweet2two.SpawnEnabled = false;
            if (redSweet2three != null) redSweet2three.SpawnEnabled = false;
            if (redSweet2four != null) redSweet2four.SpawnEnabled = false;
            if (redSweet2five != null) redSweet2five.SpawnEnabled = false;
        }

        public static void RedGroup3True()
        {
            T2DSpawnObject redSweet3one = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("RS3A");
            T2DSpawnObject redSweet3two = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("RS3B");
            T2DSpawnObject redSweet3three = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("RS3C");
            T2DSpawnObject redSweet3four = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("RS3D");
            T2DSpawnObject redSweet3five = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("RS3E");
            if (redSweet3one != null) redSweet3one.SpawnEnabled = true;
            if (redSweet3two != null) redSweet3two.SpawnEnabled = true;
            if (redSweet3three != null) redSweet3three.SpawnEnabled = true;
            if (redSweet3four != null) redSweet3four.SpawnEnabled = true;
            if (redSweet3five != null) redSweet3five.SpawnEnabled = true;
        }

        public static void RedGroup3False()
        {
            T2DSpawnObject redSweet3one = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("RS3A");
            T2DSpawnObject redSweet3two = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("RS3B");
            T2DSpawnObject redSweet3three = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("RS3C");
            T2DSpawnObject redSweet3four = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("RS3D");
            T2DSpawnObject redSweet3five = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("RS3E");
            if (redSweet3one != null) redSweet3one.SpawnEnabled = false;
            if (redSweet3two != null) redSweet3two.SpawnEnabled = false;
            if (redSweet3three != null) redSweet3three.SpawnEnabled = false;
            if (redSweet3four != null) redSweet3four.SpawnEnabled = false;
            if (redSweet3five != null) redSweet3five.SpawnEnabled = false;
        }

        public static void RedGroup4True()
        {
            T2DSpawnObject redSweet4one = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("RS4A");
            T2DSpawnObject redSweet4two = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("RS4B");
            T2DSpawnObject redSweet4three = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("RS4C");
            T2DSpawnObject redSweet4four = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("RS4D");
            T2DSpawnObject redSweet4five = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("RS4E");
            if (redSweet4one != null) redSweet4one.SpawnEnabled = true;
            if (redSweet4two != null) redSweet4two.SpawnEnabled = true;
            if (redSweet4three != null) redSweet4three.SpawnEnabled = true;
            if (redSweet4four != null) redSweet4four.SpawnEnabled = true;
            if (redSweet4five != null) redSweet4five.SpawnEnabled = true;
        }

        public static void RedGroup4False()
        {
            T2DSpawnObject redSweet4one = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("RS4A");
            T2DSpawnObject redSweet4two = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("RS4B");
            T2DSpawnObject redSweet4three = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("RS4C");
            T2DSpawnObject redSweet4four = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("RS4D");
            T2DSpawnObject redSweet4five = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("RS4E");
            if (redSweet4one != null) redSweet4one.SpawnEnabled = false;
            if (redSweet4two != null) redSweet4two.SpawnEnabled = false;
            if (redSweet4three != null) redSweet4three.SpawnEnabled = false;
            if (redSweet4four != null) redSweet4four.SpawnEnabled = false;
            if (redSweet4five != null) redSweet4five.SpawnEnabled = false;
        }

        public static void RedGroup5True()
        {
            T2DSpawnObject redSweet5one = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("RS5A");
            T2DSpawnObject redSweet5two = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("RS5B");
            T2DSpawnObject redSweet5three = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("RS5C");
            T2DSpawnObject redSweet5four = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("RS5D");
            T2DSpawnObject redSweet5five = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("RS5E");
            if (redSweet5one != null) redSweet5one.SpawnEnabled = true;
            if (redSweet5two != null) redSweet5two.SpawnEnabled = true;
            if (redSweet5three != null) redSweet5three.SpawnEnabled = true;
            if (redSweet5four != null) redSweet5four.SpawnEnabled = true;
            if (redSweet5five != null) redSweet5five.SpawnEnabled = true;
        }

        public static void RedGroup5False()
        {
            T2DSpawnObject redSweet5one = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("RS5A");
            T2DSpawnObject redSweet5two = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("RS5B");
            T2DSpawnObject redSweet5three = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("RS5C");
            T2DSpawnObject redSweet5four = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("RS5D");
            T2DSpawnObject redSweet5five = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("RS5E");
            if (redSweet5one != null) redSweet5one.SpawnEnabled = false;
            if (redSweet5two != null) redSweet5two.SpawnEnabled = false;
            if (redSweet5three != null) redSweet5three.SpawnEnabled = false;
            if (redSweet5four != null) redSweet5four.SpawnEnabled = false;
            if (redSweet5five != null) redSweet5five.SpawnEnabled = false;
        }
 
        /// <summary>
        /// A black group holds three spawners with suffixes A to C, for example BS1A, BS1B and
        /// BS1C, while a red group holds five. Lookups and null checks work the same way.
        /// </summary>
        public static void BlackGroup1True()
        {
            T2DSpawnObject blackGirl1Boy1 = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("BS1A");
            T2DSpawnObject blackGirl1Boy2 = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("BS1B");
            T2DSpawnObject blackGirl1Boy3 = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("BS1C");
            if (blackGirl1Boy1 != null) blackGirl1Boy1.SpawnEnabled = true;
            if (blackGirl1Boy2 != null) blackGirl1Boy2.SpawnEnabled = true;
            if (blackGirl1Boy3 != null) blackGirl1Boy3.SpawnEnabled = true;
        }

        public static void BlackGroup1False()
        {
            T2DSpawnObject blackGirl1Boy1 = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("BS1A");
            T2DSpawnObject blackGirl1Boy2 = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("BS1B");
            T2DSpawnObject blackGirl1Boy3 = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("BS1C");
            if (blackGirl1Boy1 != null) blackGirl1Boy1.SpawnEnabled = false;
            if (blackGirl1Boy2 != null) blackGirl1Boy2.SpawnEnabled = false;
            if (blackGirl1Boy3 != null) blackGirl1Boy3.SpawnEnabled = false;
        }


        public static void BlackGroup2True()
        {
            T2DSpawnObject blackGirl2Boy1 = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("BS2A");
            T2DSpawnObject blackGirl2Boy2 = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("BS2B");
            T2DSpawnObject blackGirl2Boy3 = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("BS2C");
            if (blackGirl2Boy1 != null) blackGirl2Boy1.SpawnEnabled = true;
            if (blackGirl2Boy2 != null) blackGirl2Boy2.SpawnEnabled = true;
            if (blackGirl2Boy3 != null) blackGirl2Boy3.SpawnEnabled = true;
         }

        public static void BlackGroup2False()
        {
            T2DSpawnObject blackGirl2Boy1 = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("BS2A");
            T2DSpawnObject blackGirl2Boy2 = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("BS2B");
            T2DSpawnObject blackGirl2Boy3 = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("BS2C");
            if (blackGirl2Boy1 != null) blackGirl2Boy1.SpawnEnabled = false;
            if (blackGirl2Boy2 != null) blackGirl2Boy2.SpawnEnabled = false;
            if (blackGirl2Boy3 != null) blackGirl2Boy3.SpawnEnabled = false;
        }

        public static void BlackGroup3True()
        {
            T2DSpawnObject blackGirl3Boy1 = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("BS3A");
            T2DSpawnObject blackGirl3Boy2 = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("BS3B");
            T2DSpawnObject blackGirl3Boy3 = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("BS3C");
            if (blackGirl3Boy1 != null) blackGirl3Boy1.SpawnEnabled = true;
            if (blackGirl3Boy2 != null) blackGirl3Boy2.SpawnEnabled = true;
            if (blackGirl3Boy3 != null) blackGirl3Boy3.SpawnEnabled = true;
        }

        public static void BlackGroup3False()
        {
            T2DSpawnObject blackGirl3Boy1 = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("BS3A");
            T2DSpawnObject blackGirl3Boy2 = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("BS3B");
            T2DSpawnObject blackGirl3Boy3 = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("BS3C");
            if (blackGirl3Boy1 != null) blackGirl3Boy1.SpawnEnabled = false;
            if (blackGirl3Boy2 != null) blackGirl3Boy2.SpawnEnabled = false;
            if (blackGirl3Boy3 != null) blackGirl3Boy3.SpawnEnabled = false;
        }

        public static void BlackGroup4True()
        {
            T2DSpawnObject blackGirl4Boy1 = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("BS4A");
            T2DSpawnObject blackGirl4Boy2 = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("BS4B");
            T2DSpawnObject blackGirl4Boy3 = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("BS4C");
            if (blackGirl4Boy1 != null) blackGirl4Boy1.SpawnEnabled = true;
            if (blackGirl4Boy2 != null) blackGirl4Boy2.SpawnEnabled = true;
            if (blackGirl4Boy3 != null) blackGirl4Boy3.SpawnEnabled = true;
        }

        public static void BlackGroup4False()
        {
            T2DSpawnObject blackGirl4Boy1 = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("BS4A");
            T2DSpawnObject blackGirl4Boy2 = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("BS4B");
            T2DSpawnObject blackGirl4Boy3 = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("BS4C");
            if (blackGirl4Boy1 != null) blackGirl4Boy1.SpawnEnabled = false;
            if (blackGirl4Boy2 != null) blackGirl4Boy2.SpawnEnabled = false;
            if (blackGirl4Boy3 != null) blackGirl4Boy3.SpawnEnabled = false;
        }

        public static void BlackGroup5True()
        {
            T2DSpawnObject blackGirl5Boy1 = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("BS5A");
            T2DSpawnObject blackGirl5Boy2 = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("BS5B");
            T2DSpawnObject blackGirl5Boy3 = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("BS5C");
            if (blackGirl5Boy1 != null) blackGirl5Boy1.SpawnEnabled = true;
            if (blackGirl5Boy2 != null) blackGirl5Boy2.SpawnEnabled = true;
            if (blackGirl5Boy3 != null) blackGirl5Boy3.SpawnEnabled = true;
        }

        public static void BlackGroup5False()
        {
            T2DSpawnObject blackGirl5Boy1 = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("BS5A");
            T2DSpawnObject blackGirl5Boy2 = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("BS5B");
            T2DSpawnObject blackGirl5Boy3 = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("BS5C");
            if (blackGirl5Boy1 != null) blackGirl5Boy1.SpawnEnabled = false;
            if (blackGirl5Boy2 != null) blackGirl5Boy2.SpawnEnabled = false;
            if (blackGirl5Boy3 != null) blackGirl5Boy3.SpawnEnabled = false;
        }

        /// <summary>
        /// A single spawner named StartBoss. InitializeGamePlay enables it and FifteenSeconds
        /// disables it, and nothing else in this class changes it.
        /// </summary>
        public static void StartBossTrue()
        {
            T2DSpawnObject bossOne = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("StartBoss");
            if (bossOne != null) bossOne.SpawnEnabled = true;
        
        }

        public static void StartBossFalse()
        {
            T2DSpawnObject bossOne = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("StartBoss");
            if (bossOne != null) bossOne.SpawnEnabled = false;

        }


        #endregion

        /// <summary>
        /// Rewrites both labels on every render and then draws through the base class, so the
        /// labels show the current Game.Instance values; for example, a score of 120 gives "Points:
        /// 120". The text set in the constructor is replaced on the first render.
        /// </summary>
        public override void OnRender(Vector2 offset, RectangleF updateRect)
        {
            _playerScore1.Text = "Points: " + Game.Instance.PlayerScore;
            _healthLevel.Text = "Energy: " + Game.Instance.HealthLevel;
            base.OnRender(offset, updateRect);
        }

    }
}
