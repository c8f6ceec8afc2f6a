/*
 * Builds a 1280x720 play screen that shows the player's points and energy and switches named
 * spawners on and off along a level timeline. The constructor creates three text controls that
 * share one text style and sets the shared LevelID flags so that only Cordon is loaded and
 * unpaused. It then schedules TimeLineInitialize with zero delay, and that method schedules
 * InitializeGamePlay, which hides the intro and end scenes and sets the opening state of every
 * spawner. The handlers named after elapsed seconds each apply one timeline step through paired
 * True/False helpers, and each helper looks a T2DSpawnObject up by name on every call. OnRender
 * rewrites the score and energy text from Game.Instance each frame before drawing.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GarageGames.Torque.Core;
using GarageGames.Torque.GFX;
using GarageGames.Torque.GUI;
using GarageGames.Torque.Sim;
using GarageGames.Torque.SceneGraph;
using GarageGames.Torque.Materials;
using GarageGames.Torque.MathUtil;
using GarageGames.Torque.Platform;
using GarageGames.Torque.T2D;
using GarageGames.Torque.Util;

using GarageGames.Torque.XNA;

namespace StarterGame2D
{
    /// <summary>
    /// Play screen for level 2: shows the score and energy and drives the spawner timeline.
    /// </summary>
    public class GuiPlayLevel2 : GUISceneview, IGUIScreen
    {
        // Members

        GUIText _playerScore1;
        /// <summary>
        /// Energy label. The "Health Level" text set in the constructor shows only until the first
        /// OnRender replaces it.
        /// </summary>
        GUIText _healthLevel;
        GUIBitmap _target;
        /// <summary>
        /// Extra text control. It shares styleMain with the other two labels and gets no text in
        /// this class.
        /// </summary>
        GUIText _gameText;


        
        /// <summary>
        /// One style object is shared by every text control on this screen, so changing a property
        /// on it changes all three labels at once. The constructor replaces this instance before
        /// any control uses it.
        /// </summary>
        GUITextStyle styleMain = new GUITextStyle();
        /// <summary>
        /// The constructor replaces this too, with a style whose SizeToBitmap is off.
        /// </summary>
        GUIBitmapStyle bitmapStyle = new GUIBitmapStyle();
        #region Constructor
        /// <summary>
        /// The controls and LevelID flags are set up before the schedule call, so the first
        /// timeline step is queued only once the screen is fully configured.
        /// </summary>
        public GuiPlayLevel2()
        {
            // A fresh, empty GUIStyle for the screen itself; all visible text settings come from
            // styleMain on the child controls.
            GUIStyle masterStyle = new GUIStyle();
            Name = "GuiPlay";

            // Style definition 
            Style = masterStyle; // Assigning a style to the GUI control.  This is a shared reference to make sure it is only defined once.

            // Set the remote values
            Size = new Vector2(1280, 720);
            // Putting the screen in GUICanvas.Instance makes it a top-level canvas control. The
            // text controls below are placed in this screen instead.
            Folder = GUICanvas.Instance;    // All inherit from TorqueFolder.  Adding a control to GUICanvas

            // Set the style
            styleMain = new GUITextStyle();
            styleMain.FontType = "Courier22";
            // TextColor is indexed by CustomColor, and only the base entry is set here; other
            // color states keep whatever the style defaults to.
            styleMain.TextColor[CustomColor.ColorBase] = Color.Black;           
            // With SizeToText off, each label keeps the explicit Size given below, and
            // JustifyCenter centers the text inside that fixed box instead of resizing the box to
            // fit.
            styleMain.SizeToText = false;
            styleMain.Alignment = TextAlignment.JustifyCenter;           
            styleMain.PreserveAspectRatio = true;

            // Set the _playerScore1 
            _playerScore1 = new GUIText();
            _playerScore1.Style = styleMain;
            // The score box spans x 25 to 425 and y 25 to 145 on the 1280x720 screen.
            _playerScore1.Position = new Vector2(25, 25);
            _playerScore1.Size = new Vector2(400, 120);
            _playerScore1.Visible = true;
            // Making this screen the control's folder makes the label a child of the screen, so it
            // is drawn as part of it.
            _playerScore1.Folder = this;
            // Placeholder only; OnRender overwrites it with "Points: " and the current score on
            // every render.
            _playerScore1.Text = "Player Score:";

            // Set the _healthLevel 
            _healthLevel = new GUIText();
            _healthLevel.Style = styleMain;
            // 780 + 400 = 1180, so the energy box ends 100 px short of the 1280 px right edge, on
            // the same row as the score box.
            _healthLevel.Position = new Vector2(780, 25);
            _healthLevel.Size = new Vector2(400, 120);
            _healthLevel.Visible = true;
            _healthLevel.Folder = this;
            _healthLevel.Text = "Health Level";           

            _gameText = new GUIText();
            _gameText.Style = styleMain;
            _gameText.Position = new Vector2(_bounds.Width, _bounds.Height);
            // A 400x400 box, taller than the two 400x120 labels. It is positioned at the corner
            // given by the width and height of the inherited _bounds at this point in
            // construction.
            _gameText.Size = new Vector2(400, 400);
            _gameText.Visible = true;
            _gameText.Folder = this;                  

            // Set the bitmap style
            bitmapStyle = new GUIBitmapStyle();           
            // With SizeToBitmap off, a bitmap control using this style keeps its own Size rather
            // than taking the image's dimensions.
            bitmapStyle.SizeToBitmap = false;           

            // The LevelID flags are static state shared across the game. This screen marks Cordon
            // as loaded, resets its timeline counter to 0 and leaves Cordon running, while Locus,
            // Gyre and Corona are marked paused.
            LevelID.CordonIsLoaded = true;
            LevelID.TimeLineTimeCordon = 0;
            LevelID.LocusIsPaused = true;
            LevelID.CordonIsPaused = false;
            LevelID.GyreIsPaused = true;
            LevelID.CoronaIsPaused = true;
                        
             //Time line
            Game.Instance.Engine.GameTimeSchedule.Schedule(this.GetMillisecondsFromSeconds(0), TimeLineInitialize);
           

        }

        /// <summary>
        /// Converts whole seconds into the millisecond delay passed to GameTimeSchedule.Schedule,
        /// e.g. 5 gives 5000 and 0 gives 0. Because this is int arithmetic, inputs above 2,147,483
        /// seconds overflow.
        /// </summary>
        public int GetMillisecondsFromSeconds(int seconds)
        {
            return seconds * 1000;
        }  
            
       
        /// <summary>
        /// Runs from the zero-delay entry queued by the constructor and queues InitializeGamePlay
        /// with another zero delay, so gameplay setup runs from the scheduler rather than inside
        /// the constructor.
        /// </summary>
        public void TimeLineInitialize(object sender, ScheduledEventArguments args)
        {
            Game.Instance.Engine.GameTimeSchedule.Schedule(this.GetMillisecondsFromSeconds(0), InitializeGamePlay);
        }

        /// <summary>
        /// Sets the opening state of the level. It allows Cordon sound again, hides five named
        /// scene objects and then sets all fifteen spawners explicitly.
        /// </summary>
        public void InitializeGamePlay(object sender, ScheduledEventArguments args)
        {
            // TwoTwentySeconds changes this flag at the end of the level, so it is cleared again
            // here when play starts.
            LevelID.CordonStopSound = false;
                       

            // Gets cordon start1.
            T2DSceneObject _cordonStart1 = TorqueObjectDatabase.Instance.FindObject<T2DSceneObject>("CStart1");
            // Each scene-object lookup is null-checked, so a name with no matching object is
            // skipped rather than dereferenced.
            if (_cordonStart1 != null)
            {
                _cordonStart1.Visible = false;
            }
            
            
            // Gets cordon Start 2.
            T2DSceneObject _cordonStart2 = TorqueObjectDatabase.Instance.FindObject<T2DSceneObject>("CStart2");
            if (_cordonStart2 != null)
            {
                _cordonStart2.Visible = false;
            }
           
           
            // Get cordon start3
            T2DSceneObject _cordonStart3 = TorqueObjectDatabase.Instance.FindObject<T2DSceneObject>("CStart3");
            if (_cordonStart3 != null)
            {
                _cordonStart3.Visible = false;
            }

            // Both end-of-level scenes start hidden; TwoFifteenSeconds makes the win scene visible
            // again.
            T2DSceneObject _OrangeGameOverScene = TorqueObjectDatabase.Instance.FindObject<T2DSceneObject>("OrangeGameOver");
            if (_OrangeGameOverScene != null)
            {
                _OrangeGameOverScene.Visible = false;
            }

            T2DSceneObject _OrangeWinScene = TorqueObjectDatabase.Instance.FindObject<T2DSceneObject>("OrangeWin");
            if (_OrangeWinScene != null)
            {
                _OrangeWinScene.Visible = false;
            }


            // Opening spawner set: only YSpawner and SPSpawner are enabled, and the other thirteen
            // are disabled. Because every spawner is set here, the starting state does not depend
            // on what an earlier run left behind.
            YSpawnerMethodTrue();
            LBSpawnerMethodFalse();
            GSpawnerMethodFalse();
            PSpawnerMethodFalse();
            BSpawnerMethodFalse();
            SYSpawnerMethodFalse();
            SLBSpawnerMethodFalse();
            SGSpawnerMethodFalse();
            SPSpawnerMethodTrue();
            SBSpawnerMethodFalse();
            SYSpawner1MethodFalse();
            SLBSpawner1MethodFalse();
            SGSpawner1MethodFalse();
            SPSpawner1MethodFalse();
            SBSpawner1MethodFalse();

          }
        
        /// <summary>
        /// Each timed step below matches the ScheduledEventArguments handler signature, so it can
        /// be passed to GameTimeSchedule.Schedule with a delay such as
        /// GetMillisecondsFromSeconds(5). This one enables SLBSpawner1, which stays on until
        /// FourtySeconds.
        /// </summary>
        public static void FiveSeconds(object sender, ScheduledEventArguments args)
        {
            
            SLBSpawner1MethodTrue();

            // Removes the our welcome graphic from view. Only appears at start up.
            T2DSceneObject _OurWelcome = TorqueObjectDatabase.Instance.FindObject<T2DSceneObject>("Owelcome");
            if (_OurWelcome != null)
            {
                _OurWelcome.Visible = false;
            }
            
        }

        /// <summary>
        /// Disables YSpawner, which has been on since InitializeGamePlay.
        /// </summary>
        public static void TenSeconds(object sender, ScheduledEventArguments args)
        {
            YSpawnerMethodFalse();
        }

        /// <summary>
        /// Empty steps like this one change nothing when invoked, so the spawner state from the
        /// previous step carries through.
        /// </summary>
        public static void FifteenSeconds(object sender, ScheduledEventArguments args)
        {
                      
        }

        public static void TwentySeconds(object sender, ScheduledEventArguments args)
        {
            LBSpawnerMethodTrue();
        }

        /// <summary>
        /// Turns off LBSpawner, which TwentySeconds enabled, and SPSpawner, which has been on since
        /// InitializeGamePlay.
        /// </summary>
        public static void TwentyFiveSeconds(object sender, ScheduledEventArguments args)
        {
            LBSpawnerMethodFalse();
            SPSpawnerMethodFalse();
        }

        public static void ThirtySeconds(object sender, ScheduledEventArguments args)
        {
            SBSpawnerMethodTrue();
        }

        public static void ThirtyFiveSeconds(object sender, ScheduledEventArguments args)
        {
            GSpawnerMethodTrue();
        }

        /// <summary>
        /// Ends GSpawner from ThirtyFiveSeconds and SLBSpawner1 from FiveSeconds.
        /// </summary>
        public static void FourtySeconds(object sender, ScheduledEventArguments args)
        {
            GSpawnerMethodFalse();
            SLBSpawner1MethodFalse();
        }

        /// <summary>
        /// SGSpawner1 starts here and runs until SeventySeconds; SBSpawner has been on since
        /// ThirtySeconds.
        /// </summary>
        public static void FourtyFiveSeconds(object sender, ScheduledEventArguments args)
        {
            SGSpawner1MethodTrue();
            SBSpawnerMethodFalse();
        }

        public static void FiftySeconds(object sender, ScheduledEventArguments args)
        {
            PSpawnerMethodTrue();
        }

        public static void FiftyFiveSeconds(object sender, ScheduledEventArguments args)
        {
            // SYSpawner starts and PSpawner stops, so PSpawner was on only from FiftySeconds to
            // here.
            SYSpawnerMethodTrue();
            PSpawnerMethodFalse();
        }

        public static void SixtySeconds(object sender, ScheduledEventArguments args)
        {
            
        }

        public static void SixtyFiveSeconds(object sender, ScheduledEventArguments args)
        {
            BSpawnerMethodTrue();
        }

        /// <summary>
        /// Calling BSpawnerMethodTrue again after SixtyFiveSeconds only sets SpawnEnabled to true
        /// once more, so BSpawner stays on until SeventyFiveSeconds.
        /// </summary>
        public static void SeventySeconds(object sender, ScheduledEventArguments args)
        {
            SGSpawnerMethodTrue();
            SPSpawner1MethodTrue();
            BSpawnerMethodTrue();
            SYSpawnerMethodFalse();
            SGSpawner1MethodFalse();
        }

        /// <summary>
        /// SGSpawner is already on from SeventySeconds, so the state change at this step comes from
        /// BSpawner going off.
        /// </summary>
        public static void SeventyFiveSeconds(object sender, ScheduledEventArguments args)
        {
            SGSpawnerMethodTrue();
            BSpawnerMethodFalse();
        }

        public static void EightySeconds(object sender, ScheduledEventArguments args)
        {
            SGSpawnerMethodFalse();
        }

        public static void EightyFiveSeconds(object sender, ScheduledEventArguments args)
        {
            SLBSpawnerMethodTrue();
        }

        public static void NinetySeconds(object sender, ScheduledEventArguments args)
        {
            
        }

        public static void NinetyFiveSeconds(object sender, ScheduledEventArguments args)
        {
            // SLBSpawner, started at EightyFiveSeconds, and SGSpawner go off while PSpawner runs
            // until OneHundredSeconds.
            PSpawnerMethodTrue();
            SLBSpawnerMethodFalse();
            SGSpawnerMethodFalse();
        }

        public static void OneHundredSeconds(object sender, ScheduledEventArguments args)
        {
            // SPSpawner1 has been on since SeventySeconds and stops here.
            SBSpawner1MethodTrue();
            PSpawnerMethodFalse();
            SPSpawner1MethodFalse();
        }

        public static void OneHundredFiveSeconds(object sender, ScheduledEventArguments args)
        {
            SGSpawnerMethodTrue();
        }

        public static void OneTenSeconds(object sender, ScheduledEventArguments args)
        {
            GSpawnerMethodTrue();
        }

        public static void OneFifteenSeconds(object sender, ScheduledEventArguments args)
        {
            GSpawnerMethodFalse();
        }

        public static void OneTwentySeconds(object sender, ScheduledEventArguments args)
        {
            
        }

        public static void OneTwentyFiveSeconds(object sender, ScheduledEventArguments args)
        {
            // SGSpawner, enabled at OneHundredFiveSeconds, stops as LBSpawner and SBSpawner start.
            LBSpawnerMethodTrue();
            SBSpawnerMethodTrue();
            SGSpawnerMethodFalse();
        }

        public static void OneThritySeconds(object sender, ScheduledEventArguments args)
        {
            // SBSpawner1 has been on since OneHundredSeconds.
            SYSpawner1MethodTrue();
            LBSpawnerMethodFalse();
            SBSpawner1MethodFalse();
        }

        public static void OneThrityFiveSeconds(object sender, ScheduledEventArguments args)
        {
            
        }

        public static void OneFourtySeconds(object sender, ScheduledEventArguments args)
        {
            YSpawnerMethodTrue();
        }

        public static void OneFourtyFiveSeconds(object sender, ScheduledEventArguments args)
        {
            // YSpawner lasts only from OneFourtySeconds to here.
            SLBSpawnerMethodTrue();
            YSpawnerMethodFalse();
            SBSpawnerMethodFalse();
        }

        public static void OneFiftySeconds(object sender, ScheduledEventArguments args)
        {
            
        }

        public static void OneFiftyFiveSeconds(object sender, ScheduledEventArguments args)
        {
            YSpawnerMethodTrue();
            SBSpawnerMethodTrue();
        }

        public static void OneSixtySeconds(object sender, ScheduledEventArguments args)
        {
            // SYSpawner1 has been on since OneThritySeconds and stops here.
            SGSpawner1MethodTrue();
            YSpawnerMethodFalse();
            SYSpawner1MethodFalse();
        }

        public static void OneSixtyFiveSeconds(object sender, ScheduledEventArguments args)
        {
            SPSpawnerMethodTrue();
            SLBSpawnerMethodFalse();
        }

        public static void OneSevetySeconds(object sender, ScheduledEventArguments args)
        {
            LBSpawnerMethodTrue();
        }

        public static void OneSevetyFiveSeconds(object sender, ScheduledEventArguments args)
        {
            LBSpawnerMethodFalse();
            SBSpawnerMethodFalse();
        }

        public static void OneEightySeconds(object sender, ScheduledEventArguments args)
        {
            
        }

        public static void OneEightyFiveSeconds(object sender, ScheduledEventArguments args)
        {
            GSpawnerMethodTrue();
            SPSpawnerMethodTrue();
            SPSpawnerMethodFalse();
        }

        public static void OneNinetySeconds(object sender, ScheduledEventArguments args)
        {
            // GSpawner, from OneEightyFiveSeconds, and SGSpawner1, from OneSixtySeconds, go off as
            // SPSpawner1 starts.
            SPSpawner1MethodTrue();
            GSpawnerMethodFalse();
            SGSpawner1MethodFalse();
        }

        public static void OneNinetyFiveSeconds(object sender, ScheduledEventArguments args)
        {
            
        }

        public static void TwoHundredSeconds(object sender, ScheduledEventArguments args)
        {
            PSpawnerMethodTrue();
        }

        /// <summary>
        /// Switches five spawners in one step: PSpawner and SPSpawner go off while LBSpawner,
        /// SGSpawner and YSpawner start.
        /// </summary>
        public static void TwoHundredFiveSeconds(object sender, ScheduledEventArguments args)
        {
            PSpawnerMethodFalse();
            SPSpawnerMethodFalse();
            LBSpawnerMethodTrue();
            SGSpawnerMethodTrue();
            YSpawnerMethodTrue();
        }

        /// <summary>
        /// Tracing every step in time order from InitializeGamePlay, this step leaves all fifteen
        /// spawners disabled before the win scene appears at TwoFifteenSeconds.
        /// </summary>
        public static void TwoTenSeconds(object sender, ScheduledEventArguments args)
        {
            LBSpawnerMethodFalse();
            YSpawnerMethodFalse();
            SGSpawnerMethodFalse();
            SPSpawner1MethodFalse();
        }

        public static void TwoFifteenSeconds(object sender, ScheduledEventArguments args)
        {
            // Gets the congrats and win game.
            T2DSceneObject _OrangeWinScene = TorqueObjectDatabase.Instance.FindObject<T2DSceneObject>("OrangeWin");
            if (_OrangeWinScene != null)
            {
                _OrangeWinScene.Visible = true;
            }

            // A GameTimeScale of 0 stops game time from advancing, which freezes play while the
            // win scene is on screen. TwoTwentySeconds restores it to 1.
            Game.Instance.Engine.GameTimeScale = 0.0f;
           
        }

        public static void TwoTwentySeconds(object sender, ScheduledEventArguments args)
        {

            // Resumes the game time.
            Game.Instance.Engine.GameTimeScale = 1.0f;

            // Publish the Score.            
            in_DualStickControls._doneHereCordon();
              
            LevelID.CordonStopSound = true;                   
            // The Locus, Gyre and Corona stop-sound flags are all left false when the level ends.
            LevelID.LocusStopSound = false;
            LevelID.GyreStopSound = false;
            LevelID.CordonStopSound = false;
            LevelID.CoronaStopSound = false;                       
          
            // GC.Collect blocks until a full collection of all generations finishes. Here it runs
            // after spawning has stopped.
            GC.Collect();         
        }

        /// <summary>
        /// Every step from here to ThreeHundredSeconds has an empty body and changes nothing when
        /// invoked.
        /// </summary>
        public static void TwoTwentyFiveSeconds(object sender, ScheduledEventArguments args)
        {
            
        }

        public static void TwoThritySeconds(object sender, ScheduledEventArguments args)
        {
            
        }

        public static void TwoThrityFiveSeconds(object sender, ScheduledEventArguments args)
        {
            
        }

        public static void TwoFourtySeconds(object sender, ScheduledEventArguments args)
        {
           
        }

        /// <summary>
        /// From here on the steps are instance methods, so scheduling them needs a GuiPlayLevel2
        /// reference, unlike the static steps above.
        /// </summary>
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

        public void ThreeHundredSeconds(object sender, ScheduledEventArguments args)
        {
            
        }

       
        /// <summary>
        /// Each True/False helper pair looks its spawner up by name on every call instead of
        /// caching it. The current object with that name is always the one toggled, and if none
        /// exists the call does nothing.
        /// </summary>
        public static void YSpawnerMethodTrue()
        {
            T2DSpawnObject _YSpawner = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("YSpawner");
            if (_YSpawner != null) _YSpawner.SpawnEnabled = true;
        }

        public static void YSpawnerMethodFalse()
        {
            T2DSpawnObject _YSpawner = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("YSpawner");
            // Setting SpawnEnabled only switches spawning on or off. Objects the spawner has
            // already produced are left in the scene.
            if (_YSpawner != null) _YSpawner.SpawnEnabled = false;
        }

        //*********
        public static void LBSpawnerMethodTrue()
        {
            T2DSpawnObject _LBSpawner = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("LBSpawner");
            if (_LBSpawner != null) _LBSpawner.SpawnEnabled = true;
        }

        public static void LBSpawnerMethodFalse()
        {
            T2DSpawnObject _LBSpawner = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("LBSpawner");
            if (_LBSpawner != null) _LBSpawner.SpawnEnabled = false;
        }

        //********

        public static void GSpawnerMethodTrue()
        {
            T2DSpawnObject _GSpawner = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("GSpawner");
            if (_GSpawner != null) _GSpawner.SpawnEnabled = true;
        }

        public static void GSpawnerMethodFalse()
        {
            T2DSpawnObject _GSpawner = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("GSpawner");
            if (_GSpawner != null) _GSpawner.SpawnEnabled = false;
        }

        //*********

        public static void PSpawnerMethodTrue()
        {
            T2DSpawnObject _PSpawner = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("PSpawner");
            if (_PSpawner != null) _PSpawner.SpawnEnabled = true;
        }

        public static void PSpawnerMethodFalse()
        {
            T2DSpawnObject _PSpawner = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("PSpawner");
            if (_PSpawner != null) _PSpawner.SpawnEnabled = false;
        }

        //********

        public static void BSpawnerMethodTrue()
        {
            T2DSpawnObject _BSpawner = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("BSpawner");
            if (_BSpawner != null) _BSpawner.SpawnEnabled = true;
        }

        public static void BSpawnerMethodFalse()
        {
            T2DSpawnObject _BSpawner = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("BSpawner");
            if (_BSpawner != null) _BSpawner.SpawnEnabled = false;
        }

        //*********

        public static void SYSpawnerMethodTrue()
        {
            T2DSpawnObject _SYSpawner = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("SYSpawner");
            if (_SYSpawner != null) _SYSpawner.SpawnEnabled = true;
        }

        public static void SYSpawnerMethodFalse()
        {
            T2DSpawnObject _SYSpawner = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("SYSpawner");
            if (_SYSpawner != null) _SYSpawner.SpawnEnabled = false;
        }

        //**********

        public static void SLBSpawnerMethodTrue()
        {
            T2DSpawnObject _SLBSpawner = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("SLBSpawner");
            if (_SLBSpawner != null) _SLBSpawner.SpawnEnabled = true;
        }

        public static void SLBSpawnerMethodFalse()
        {
            T2DSpawnObject _SLBSpawner = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("SLBSpawner");
            if (_SLBSpawner != null) _SLBSpawner.SpawnEnabled = false;
        }

        //********

        public static void SGSpawnerMethodTrue()
        {
            T2DSpawnObject _SGSpawner = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("SGSpawner");
            if (_SGSpawner != null) _SGSpawner.SpawnEnabled = true;
        }

        public static void SGSpawnerMethodFalse()
        {
            T2DSpawnObject _SGSpawner = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("SGSpawner");
            if (_SGSpawner != null) _SGSpawner.SpawnEnabled = false;
        }

        //***********

        public static void SPSpawnerMethodTrue()
        {
            T2DSpawnObject _SPSpawner = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("SPSpawner");
            if (_SPSpawner != null) _SPSpawner.SpawnEnabled = true;
        }

        public static void SPSpawnerMethodFalse()
        {
            T2DSpawnObject _SPSpawner = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("SPSpawner");
            if (_SPSpawner != null) _SPSpawner.SpawnEnabled = false;
        }

        //***********

        public static void SBSpawnerMethodTrue()
        {
            T2DSpawnObject _SBSpawner = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("SBSpawner");
            if (_SBSpawner != null) _SBSpawner.SpawnEnabled = true;
        }

        public static void SBSpawnerMethodFalse()
        {
            T2DSpawnObject _SBSpawner = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("SBSpawner");
            if (_SBSpawner != null) _SBSpawner.SpawnEnabled = false;
        }


        //**********

        public static void SYSpawner1MethodTrue()
        {
            // The spawners whose names end in 1 are separate named objects from SYSpawner,
            // SLBSpawner and the others, so toggling one of a pair never affects the other.
            T2DSpawnObject _SYSpawner1 = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("SYSpawner1");
            if (_SYSpawner1 != null) _SYSpawner1.SpawnEnabled = true;
        }

        public static void SYSpawner1MethodFalse()
        {
            T2DSpawnObject _SYSpawner1 = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("SYSpawner1");
            if (_SYSpawner1 != null) _SYSpawner1.SpawnEnabled = false;
        }

        //************

        public static void SLBSpawner1MethodTrue()
        {
            T2DSpawnObject _SLBSpawner1 = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("SLBSpawner1");
            if (_SLBSpawner1 != null) _SLBSpawner1.SpawnEnabled = true;
        }

        public static void SLBSpawner1MethodFalse()
        {
            T2DSpawnObject _SLBSpawner1 = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("SLBSpawner1");
            if (_SLBSpawner1 != null) _SLBSpawner1.SpawnEnabled = false;
        }

        //*******

        public static void SGSpawner1MethodTrue()
        {
            T2DSpawnObject _SGSpawner1 = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("SGSpawner1");
            if (_SGSpawner1 != null) _SGSpawner1.SpawnEnabled = true;
        }

        public static void SGSpawner1MethodFalse()
        {
            T2DSpawnObject _SGSpawner1 = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("SGSpawner1");
            if (_SGSpawner1 != null) _SGSpawner1.SpawnEnabled = false;
        }
        //***********

        public static void SPSpawner1MethodTrue()
        {
            T2DSpawnObject _SPSpawner1 = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("SPSpawner1");
            if (_SPSpawner1 != null) _SPSpawner1.SpawnEnabled = true;
        }

        public static void SPSpawner1MethodFalse()
        {
            T2DSpawnObject _SPSpawner1 = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("SPSpawner1");
            if (_SPSpawner1 != null) _SPSpawner1.SpawnEnabled = false;
        }

        //***********

        public static void SBSpawner1MethodTrue()
        {
            T2DSpawnObject _SBSpawner1 = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("SBSpawner1");
            if (_SBSpawner1 != null) _SBSpawner1.SpawnEnabled = true;
        }

        public static void SBSpawner1MethodFalse()
        {
            T2DSpawnObject _SBSpawner1 = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("SBSpawner1");
            if (_SBSpawner1 != null) _SBSpawner1.SpawnEnabled = false;
        }

        #endregion
        
        /// <summary>
        /// Renders the screen.
        /// </summary>
        #region Render
        public override void OnRender(Vector2 offset, RectangleF updateRect)
        {                      
                        
            // Set the text
            _playerScore1.Text = "Points: " + Game.Instance.PlayerScore;
            // Both labels are rebuilt on every render, so they follow Game.Instance values without
            // any change notification. For example, a score of 120 shows as "Points: 120".
            _healthLevel.Text = "Energy: " + Game.Instance.HealthLevel;

            // The base render runs after the text update, so the new values are drawn in this same
            // frame.
            base.OnRender(offset, updateRect);
        }

        #endregion
    }
}
