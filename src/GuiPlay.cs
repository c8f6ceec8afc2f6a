/*
 * Sets up the play screen's heads-up text and runs a timeline that switches twenty-one named spawn
 * objects, S1 to S21, on and off. The constructor builds the styles and text controls, sets the
 * LevelID flags and puts InitializeGamePlay on the game-time schedule. InitializeGamePlay hides
 * leftover title and result scene objects and disables every spawner, so play starts with nothing
 * spawning. The static handlers share the ScheduledEventArguments signature, and each flips a few
 * spawners through paired on/off helpers that look the spawner up by name on every call and keep
 * no state of their own. TwoNinetyFiveSeconds ends the run by disabling every spawner, showing the
 * win object and freezing game time; ThreeHundredFiveSeconds unfreezes it and resets the score.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GarageGames.Torque.Core;
using GarageGames.Torque.GUI;
using GarageGames.Torque.MathUtil;
using GarageGames.Torque.Sim;
using GarageGames.Torque.T2D;



namespace StarterGame2D
{
    /// <summary>
    /// A GUISceneview that also implements IGUIScreen. Spawner state lives in the scene objects,
    /// not in this class, so the static timeline handlers can run without a reference to the screen
    /// instance.
    /// </summary>
    public class GuiPlay : GUISceneview, IGUIScreen
    {

        /// <summary>
        /// _playerScore1 and _healthLevel get new Text in every OnRender before drawing, so the
        /// Text assigned in the constructor is replaced before it is shown.
        /// </summary>
        private GUIText _playerScore1;
        private GUIText _healthLevel;
        private GUIText _gameText;
        private GUIText _gameText2;
        private GUIBitmap _target;

        /// <summary>
        /// styleMain is the one style object given to all three text controls, so any change to it
        /// changes how all of them look.
        /// </summary>
        private GUITextStyle styleMain = new GUITextStyle();
        private GUITextStyle gamePlayStyle = new GUITextStyle();
        private GUIBitmapStyle bitmapStyle = new GUIBitmapStyle();

        public GuiPlay()
        {
            GUIStyle style = new GUIStyle(); //all styles inherit default gui style

            Name = "GuiPlay";
            Style = style;
            // The screen is fixed at 1280 by 720, and the controls below use absolute pixel
            // positions inside it. For example, the health text at x 780 with width 400 ends at
            // 1180, leaving 100 pixels free at the right edge.
            Size = new Vector2(1280, 720);
            // Attaching the screen to GUICanvas.Instance puts it on the canvas; the child controls
            // below set Folder = this so they sit inside this screen.
            Folder = GUICanvas.Instance;

            // First instantiate the styles you will use and set their attributes:
            styleMain = new GUITextStyle();
            styleMain.FontType = "Courier22";
            // TextColor is indexed by CustomColor, and only the ColorBase entry is set here.
            styleMain.TextColor[CustomColor.ColorBase] = Color.Black;
            // With SizeToText false, each control keeps the fixed Size given below whatever the
            // text length, and JustifyCenter centres the text inside that box.
            styleMain.SizeToText = false;
            styleMain.Alignment = TextAlignment.JustifyCenter;
            styleMain.PreserveAspectRatio = true;

            // Same settings as styleMain apart from the font; none of the three text controls
            // created in this constructor uses it.
            gamePlayStyle = new GUITextStyle();
            gamePlayStyle.FontType = "Arial22";
            gamePlayStyle.TextColor[CustomColor.ColorBase] = Color.Black;
            gamePlayStyle.SizeToText = false;
            gamePlayStyle.Alignment = TextAlignment.JustifyCenter;
            gamePlayStyle.PreserveAspectRatio = true;

            // Create the intances you will use by newing up the controls that you will use:
            _playerScore1 = new GUIText();
            _playerScore1.Style = styleMain;
            // The score box spans x 25 to 425 and y 25 to 145, mirroring the health box on the
            // opposite side of the screen.
            _playerScore1.Position = new Vector2(25, 25);
            _playerScore1.Size = new Vector2(400, 120);
            _playerScore1.Visible = true;
            _playerScore1.Folder = this;
            _playerScore1.Text = "Player Score:";

            _healthLevel = new GUIText();
            _healthLevel.Style = styleMain;
            _healthLevel.Position = new Vector2(780, 25);
            _healthLevel.Size = new Vector2(400, 120);
            _healthLevel.Visible = true;
            _healthLevel.Folder = this;
            _healthLevel.Text = "Health Level";

            _gameText = new GUIText();
            _gameText.Style = styleMain;
            // The position comes from _bounds halved. For example, bounds of 1280 by 720 would
            // give 640, 360.
            _gameText.Position = new Vector2(_bounds.Width / 2, _bounds.Height / 2);
            _gameText.Size = new Vector2(400, 400);
            _gameText.Visible = true;
            _gameText.Folder = this;
            // The Locus level is marked loaded and unpaused, while Cordon, Gyre and Corona are
            // marked paused and TimeLineTime goes back to 0. InitializeGamePlay later sets
            // LocusIsLoaded back to false.
            LevelID.LocusIsLoaded = true;
            LevelID.LocusIsPaused = false;
            LevelID.CordonIsPaused = true;
            LevelID.GyreIsPaused = true;
            LevelID.CoronaIsPaused = true;
            LevelID.TimeLineTime = 0;



            bitmapStyle = new GUIBitmapStyle();
            // SizeToBitmap false means a bitmap control using this style keeps its assigned Size
            // rather than taking the image's size.
            bitmapStyle.SizeToBitmap = false;

            // GetMillisecondsFromSeconds(0) is 0, so InitializeGamePlay is queued on the game-time
            // schedule with no delay. It runs from the schedule rather than inline in this
            // constructor.
            Game.Instance.Engine.GameTimeSchedule.Schedule(GetMillisecondsFromSeconds(0), InitializeGamePlay);

        }

        /// <summary>
        /// Runs once, from the schedule set in the constructor. It hides five named scene objects
        /// and disables all twenty-one spawners, so nothing spawns until a timeline handler turns a
        /// spawner on.
        /// </summary>
        public void InitializeGamePlay(object sender, ScheduledEventArguments args)
        {


            // Clears the LocusIsLoaded flag that the constructor set to true, and also clears
            // LocusStopSound.
            LevelID.LocusIsLoaded = false;
            LevelID.LocusStopSound = false;
            T2DSceneObject howtoplay = TorqueObjectDatabase.Instance.FindObject<T2DSceneObject>("GStartTest");
            // Object.ReferenceEquals compares references directly, bypassing any == overload on
            // the scene object type. A name with no matching object is simply skipped.
            if (!Object.ReferenceEquals(howtoplay, null))
            {
                howtoplay.Visible = false;
            }
            T2DSceneObject welcome = TorqueObjectDatabase.Instance.FindObject<T2DSceneObject>("GStartTest1");
            if (!Object.ReferenceEquals(welcome, null))
            {
                welcome.Visible = false;
            }
            T2DSceneObject bomby = TorqueObjectDatabase.Instance.FindObject<T2DSceneObject>("GStartTest2");
            if (!Object.ReferenceEquals(bomby, null))
            {
                bomby.Visible = false;
            }
            T2DSceneObject tryAgain = TorqueObjectDatabase.Instance.FindObject<T2DSceneObject>("GreenGameOver");
            if (!Object.ReferenceEquals(tryAgain, null))
            {
                tryAgain.Visible = false;
            }
            T2DSceneObject winner = TorqueObjectDatabase.Instance.FindObject<T2DSceneObject>("GreenWin");
            if (!Object.ReferenceEquals(winner, null))
            {
                winner.Visible = false;
            }


            // Each of these calls does its own name lookup, so this disables S1 to S21 with
            // twenty-one separate database searches.
            theSpawnerFalse();
            theSpawner2False();
            theSpawner3False();
            theSpawner4False();
            theSpawner5False();
            theSpawner6False();
            theSpawner7False();
            theSpawner8False();
            theSpawner9False();
            theSpawner10False();
            theSpawner11False();
            theSpawner12False();
            theSpawner13False();
            theSpawner14False();
            theSpawner15False();
            theSpawner16False();
            theSpawner17False();
            theSpawner18False();
            theSpawner19False();
            theSpawner20False();
            theSpawner21False();
        }


        /// <summary>
        /// Like every timeline handler, this is static and touches no screen fields. It enables S1
        /// and hides Gwelcome, a name not among those hidden in InitializeGamePlay.
        /// </summary>
        public static void FiveSeconds(object sender, ScheduledEventArguments args)
        {

            theSpawnerTrue();

            T2DSceneObject welcome = TorqueObjectDatabase.Instance.FindObject<T2DSceneObject>("Gwelcome");
            if (!Object.ReferenceEquals(welcome, null))
            {
                welcome.Visible = false;
            }
        }


        public static void TenSeconds(object sender, ScheduledEventArguments args)
        {
            // S5 is switched more often than any other spawner. It goes on here, off at
            // TwentyFiveSeconds, on at FourtyFiveSeconds, off at FiftyFiveSeconds, on at
            // SeventySeconds and off at EightySeconds.
            theSpawner5True();
        }


        public static void FifteenSeconds(object sender, ScheduledEventArguments args)
        {
            theSpawner4True();
        }


        /// <summary>
        /// Turns five spawners on at once. S19, S20 and S21 stay on only until TwentyFiveSeconds
        /// turns them off again, while S2 and S3 last until ThirtyFiveSeconds.
        /// </summary>
        public static void TwentySeconds(object sender, ScheduledEventArguments args)
        {
            theSpawner2True();
            theSpawner3True();
            theSpawner19True();
            theSpawner20True();
            theSpawner21True();
        }


        /// <summary>
        /// Mixes off and on: S1, S5 and S19 to S21 go off and S6 goes on. Each helper touches only
        /// its own spawner, so the order of these calls does not change the result.
        /// </summary>
        public static void TwentyFiveSeconds(object sender, ScheduledEventArguments args)
        {
            theSpawnerFalse();
            theSpawner5False();
            theSpawner19False();
            theSpawner20False();
            theSpawner21False();
            theSpawner6True();
        }


        /// <summary>
        /// S7 and S8 are switched as a pair throughout. Here they go on, and FiftyFiveSeconds turns
        /// them off.
        /// </summary>
        public static void ThirtySeconds(object sender, ScheduledEventArguments args)
        {
            theSpawner7True();
            theSpawner8True();
        }


        /// <summary>
        /// Turns off S2 and S3, enabled by TwentySeconds, and S4, enabled by FifteenSeconds.
        /// </summary>
        public static void ThirtyFiveSeconds(object sender, ScheduledEventArguments args)
        {
            theSpawner2False();
            theSpawner3False();
            theSpawner4False();
        }


        /// <summary>
        /// Ends the S6 run that TwentyFiveSeconds started.
        /// </summary>
        public static void FourtySeconds(object sender, ScheduledEventArguments args)
        {
            theSpawner6False();
        }


        /// <summary>
        /// S11 goes on for the first time, and S5 comes back after TwentyFiveSeconds turned it off.
        /// </summary>
        public static void FourtyFiveSeconds(object sender, ScheduledEventArguments args)
        {
            theSpawner11True();
            theSpawner5True();
        }


        public static void FiftySeconds(object sender, ScheduledEventArguments args)
        {

        }


        /// <summary>
        /// Swaps groups: S5, S7, S8 and S11 go off while the S9 and S10 pair goes on.
        /// </summary>
        public static void FiftyFiveSeconds(object sender, ScheduledEventArguments args)
        {
            theSpawner7False();
            theSpawner8False();
            theSpawner11False();
            theSpawner5False();
            theSpawner9True();
            theSpawner10True();
        }


        /// <summary>
        /// S11 and S12 usually go on and off together, here on and at SeventyFiveSeconds off.
        /// </summary>
        public static void SixtySeconds(object sender, ScheduledEventArguments args)
        {
            theSpawner11True();
            theSpawner12True();
        }


        public static void SixtyFiveSeconds(object sender, ScheduledEventArguments args)
        {
            theSpawner9False();
            theSpawner10False();
        }


        /// <summary>
        /// Turns S8 back on without S7. EightySeconds turns off both S8 and S5.
        /// </summary>
        public static void SeventySeconds(object sender, ScheduledEventArguments args)
        {
            theSpawner8True();
            theSpawner5True();
        }


        public static void SeventyFiveSeconds(object sender, ScheduledEventArguments args)
        {
            theSpawner11False();
            theSpawner12False();
        }


        /// <summary>
        /// Starts the S13 and S14 pair, which NinetyFiveSeconds stops.
        /// </summary>
        public static void EightySeconds(object sender, ScheduledEventArguments args)
        {
            theSpawner13True();
            theSpawner14True();
            theSpawner5False();
            theSpawner8False();
        }


        /// <summary>
        /// S19, S20 and S21 are turned on one at a time across this handler, NinetySeconds and
        /// NinetyFiveSeconds. OneHundredSeconds then turns all three off together.
        /// </summary>
        public static void EightyFiveSeconds(object sender, ScheduledEventArguments args)
        {
            theSpawner19True();
        }


        /// <summary>
        /// Starts S15 and S16 together; OneTenSeconds turns them off.
        /// </summary>
        public static void NinetySeconds(object sender, ScheduledEventArguments args)
        {
            theSpawner15True();
            theSpawner16True();
            theSpawner21True();
        }


        public static void NinetyFiveSeconds(object sender, ScheduledEventArguments args)
        {
            theSpawner20True();
            theSpawner13False();
            theSpawner14False();
        }


        public static void OneHundredSeconds(object sender, ScheduledEventArguments args)
        {
            theSpawner19False();
            theSpawner20False();
            theSpawner21False();
        }


        /// <summary>
        /// The S17 and S18 pair runs for about fifteen seconds each time, for example on here and
        /// off at OneTwentySeconds.
        /// </summary>
        public static void OneHundredFiveSeconds(object sender, ScheduledEventArguments args)
        {
            theSpawner17True();
            theSpawner18True();
        }


        public static void OneTenSeconds(object sender, ScheduledEventArguments args)
        {
            theSpawner15False();
            theSpawner16False();
        }


        public static void OneFifteenSeconds(object sender, ScheduledEventArguments args)
        {
            theSpawner7True();
            theSpawner8True();

        }


        public static void OneTwentySeconds(object sender, ScheduledEventArguments args)
        {
            theSpawner17False();
            theSpawner18False();
        }


        /// <summary>
        /// S1 and S5 come back on together. OneFourtySeconds turns the same two off, and the same
        /// pairing repeats at TwoFiftyFiveSeconds and TwoSevetySeconds.
        /// </summary>
        public static void OneTwentyFiveSeconds(object sender, ScheduledEventArguments args)
        {
            theSpawnerTrue();
            theSpawner5True();
        }


        public static void OneThritySeconds(object sender, ScheduledEventArguments args)
        {
            theSpawner7False();
            theSpawner8False();
        }


        /// <summary>
        /// S3 is paired here with S10 rather than with S2 as in TwentySeconds. OneFiftySeconds
        /// turns off this same pair.
        /// </summary>
        public static void OneThrityFiveSeconds(object sender, ScheduledEventArguments args)
        {
            theSpawner3True();
            theSpawner10True();
        }


        public static void OneFourtySeconds(object sender, ScheduledEventArguments args)
        {
            theSpawnerFalse();
            theSpawner5False();
        }


        public static void OneFourtyFiveSeconds(object sender, ScheduledEventArguments args)
        {
            theSpawner11True();
            theSpawner12True();
        }


        /// <summary>
        /// Turns off the S3 and S10 pair and starts S13 and S14 again.
        /// </summary>
        public static void OneFiftySeconds(object sender, ScheduledEventArguments args)
        {
            theSpawner13True();
            theSpawner14True();
            theSpawner3False();
            theSpawner10False();
        }


        public static void OneFiftyFiveSeconds(object sender, ScheduledEventArguments args)
        {
            theSpawner15True();
        }


        public static void OneSixtySeconds(object sender, ScheduledEventArguments args)
        {
            theSpawner11False();
            theSpawner12False();
        }


        /// <summary>
        /// S15, turned on by OneFiftyFiveSeconds, goes off in the same call that turns S6, S9 and
        /// S10 on. S6 then stays on until TwoFiftySeconds.
        /// </summary>
        public static void OneSixtyFiveSeconds(object sender, ScheduledEventArguments args)
        {
            theSpawner9True();
            theSpawner10True();
            theSpawner6True();
            theSpawner15False();
        }


        public static void OneSevetySeconds(object sender, ScheduledEventArguments args)
        {
            theSpawner13False();
            theSpawner14False();
        }


        /// <summary>
        /// S2 and S3 go on together again; OneNinetySeconds turns them off.
        /// </summary>
        public static void OneSevetyFiveSeconds(object sender, ScheduledEventArguments args)
        {
            theSpawner2True();
            theSpawner3True();

        }


        public static void OneEightySeconds(object sender, ScheduledEventArguments args)
        {
            theSpawner9False();
            theSpawner10False();
        }


        public static void OneEightyFiveSeconds(object sender, ScheduledEventArguments args)
        {
            theSpawner17True();
            theSpawner18True();
        }


        public static void OneNinetySeconds(object sender, ScheduledEventArguments args)
        {
            theSpawner2False();
            theSpawner3False();
        }


        /// <summary>
        /// S4 stays on from here until TwoTenSeconds.
        /// </summary>
        public static void OneNinetyFiveSeconds(object sender, ScheduledEventArguments args)
        {
            theSpawner4True();
        }


        public static void TwoHundredSeconds(object sender, ScheduledEventArguments args)
        {
            theSpawner17False();
            theSpawner18False();
        }


        /// <summary>
        /// S10 goes on here and is asked to go on again at TwoFifteenSeconds with no disable in
        /// between, which leaves it on. TwoTwentySeconds then turns it off.
        /// </summary>
        public static void TwoHundredFiveSeconds(object sender, ScheduledEventArguments args)
        {
            theSpawner3True();
            theSpawner10True();
        }


        public static void TwoTenSeconds(object sender, ScheduledEventArguments args)
        {
            theSpawner4False();
        }


        public static void TwoFifteenSeconds(object sender, ScheduledEventArguments args)
        {
            theSpawner9True();
            theSpawner10True();
        }


        public static void TwoTwentySeconds(object sender, ScheduledEventArguments args)
        {
            theSpawner3False();
            theSpawner10False();
        }


        public static void TwoTwentyFiveSeconds(object sender, ScheduledEventArguments args)
        {
            theSpawner7True();
            theSpawner8True();
        }


        public static void TwoThritySeconds(object sender, ScheduledEventArguments args)
        {
            theSpawner9False();
            theSpawner10False();
        }


        public static void TwoThrityFiveSeconds(object sender, ScheduledEventArguments args)
        {
            theSpawner11True();
            theSpawner12True();
        }


        public static void TwoFourtySeconds(object sender, ScheduledEventArguments args)
        {
            theSpawner7False();
            theSpawner8False();
        }


        public static void TwoFourtyFiveSeconds(object sender, ScheduledEventArguments args)
        {
            theSpawner17True();
            theSpawner18True();
        }


        /// <summary>
        /// Ends S6 along with the S11 and S12 pair.
        /// </summary>
        public static void TwoFiftySeconds(object sender, ScheduledEventArguments args)
        {
            theSpawner6False();
            theSpawner11False();
            theSpawner12False();
        }


        public static void TwoFiftyFiveSeconds(object sender, ScheduledEventArguments args)
        {
            theSpawnerTrue();
            theSpawner5True();
        }


        public static void TwoSixtySeconds(object sender, ScheduledEventArguments args)
        {
            theSpawner17False();
            theSpawner18False();
        }


        public static void TwoSixtyFiveSeconds(object sender, ScheduledEventArguments args)
        {
            theSpawner7True();
            theSpawner8True();
        }


        /// <summary>
        /// Starts S15 and turns S1 and S5 off. TwoEightySeconds turns S15 off again with S7 and S8.
        /// </summary>
        public static void TwoSevetySeconds(object sender, ScheduledEventArguments args)
        {
            theSpawner15True();
            theSpawnerFalse();
            theSpawner5False();
        }


        public static void TwoSevetyFiveSeconds(object sender, ScheduledEventArguments args)
        {
            theSpawner9True();
            theSpawner10True();
        }


        public static void TwoEightySeconds(object sender, ScheduledEventArguments args)
        {
            theSpawner7False();
            theSpawner8False();
            theSpawner15False();
        }


        public static void TwoEightyFiveSeconds(object sender, ScheduledEventArguments args)
        {
            // S4 has been off since TwoTenSeconds, so this leaves it off.
            theSpawner4False();
        }


        public static void TwoNinetySeconds(object sender, ScheduledEventArguments args)
        {
            theSpawner9False();
            theSpawner10False();
        }


        /// <summary>
        /// Ends the timeline. Every spawner from S1 to S21 is disabled here, in a different order
        /// than in InitializeGamePlay, before the win object is shown.
        /// </summary>
        public static void TwoNinetyFiveSeconds(object sender, ScheduledEventArguments args)
        {
             theSpawner10False();
            theSpawner11False();
            theSpawner12False();
            theSpawner13False();
            theSpawner14False();
            theSpawner15False();
            theSpawner16False();
            theSpawner17False();
            theSpawner18False();
            theSpawner19False();
            theSpawnerFalse();
            theSpawner2False();
            theSpawner3False();
            theSpawner4False();
            theSpawner5False();
            theSpawner6False();
            theSpawner7False();
            theSpawner8False();
            theSpawner9False();
            theSpawner20False();
            theSpawner21False();

            // If no object has that name, the screen is not shown, but play is still paused.
            T2DSceneObject winner = TorqueObjectDatabase.Instance.FindObject<T2DSceneObject>("GreenWin");
            if (!Object.ReferenceEquals(winner, null))
            {
                winner.Visible = true;
            }
            // A GameTimeScale of 0 stops game time from advancing, so the scene behind the win
            // object stays frozen until ThreeHundredFiveSeconds sets the scale back to 1.
            Game.Instance.Engine.GameTimeScale = 0;
            
        }


        /// <summary>
        /// Sets normal game time again, calls in_DualStickControls._doneHereLocus, resets the score
        /// and forces a garbage collection.
        /// </summary>
        public static void ThreeHundredFiveSeconds(object sender, ScheduledEventArguments args)
        {
            Game.Instance.Engine.GameTimeScale = 1;
            
            in_DualStickControls._doneHereLocus(); 
          
            // Because the score is reset here, the next OnRender shows "Points: 0" until the score
            // changes again.
            Game.Instance.PlayerScore = 0;
  
            // GC.Collect forces an immediate blocking collection of all generations, which can
            // stall the frame it runs in.
            GC.Collect();
            
      
        }

        /// <summary>
        /// Converts seconds to the milliseconds that GameTimeSchedule.Schedule takes; for example,
        /// 5 gives 5000. Plain int multiplication means any input above 2,147,483 goes past int
        /// range.
        /// </summary>
        public static int GetMillisecondsFromSeconds(int seconds)
        {
            return (seconds * 1000);
        }

        /// <summary>
        /// Every on/off helper below has this shape: look up a T2DSpawnObject by name in
        /// TorqueObjectDatabase, then set SpawnEnabled. If the lookup returns null, the helper does
        /// nothing and raises no error. The lookup repeats on every call, so a spawner added or
        /// removed between calls is picked up or skipped.
        /// </summary>
        public static void theSpawnerTrue()
        {
            T2DSpawnObject theSpawner = theSpawner = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("S1");
            if (theSpawner != null) theSpawner.SpawnEnabled = true;
        }



        /// <summary>
        /// Disables S1. It is called from InitializeGamePlay, TwentyFiveSeconds, OneFourtySeconds,
        /// TwoSevetySeconds and TwoNinetyFiveSeconds.
        /// </summary>
        public static void theSpawnerFalse()
        {
            T2DSpawnObject theSpawner = theSpawner = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("S1");
            if (theSpawner != null) theSpawner.SpawnEnabled = false;
        }

        public static void theSpawner2True()
        {
            T2DSpawnObject theSpawner2 = theSpawner2 = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("S2");
            if (theSpawner2 != null) theSpawner2.SpawnEnabled = true;
        }

        public static void theSpawner2False()
        {
            T2DSpawnObject theSpawner2 = theSpawner2 = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("S2");
            if (theSpawner2 != null) theSpawner2.SpawnEnabled = false;
        }

        public static void theSpawner3True()
        {
            T2DSpawnObject theSpawner3 = theSpawner3 = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("S3");
            if (theSpawner3 != null) theSpawner3.SpawnEnabled = true;
        }

        public static void theSpawner3False()
        {
            T2DSpawnObject theSpawner3 = theSpawner3 = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("S3");
            if (theSpawner3 != null) theSpawner3.SpawnEnabled = false;
        }

        public static void theSpawner4True()
        {
            T2DSpawnObject theSpawner4 = theSpawner4 = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("S4");
            if (theSpawner4 != null) theSpawner4.SpawnEnabled = true;
        }

        public static void theSpawner4False()
        {
            T2DSpawnObject theSpawner4 = theSpawner4 = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("S4");
            if (theSpawner4 != null) theSpawner4.SpawnEnabled = false;
        }

        /// <summary>
        /// S5 shares its switch points with S1 in several handlers, but it is also turned on and
        /// off on its own, for example at TenSeconds.
        /// </summary>
        public static void theSpawner5True()
        {
            T2DSpawnObject theSpawner5 = theSpawner5 = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("S5");
            if (theSpawner5 != null) theSpawner5.SpawnEnabled = true;
        }

        public static void theSpawner5False()
        {
            T2DSpawnObject theSpawner5 = theSpawner5 = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("S5");
            if (theSpawner5 != null) theSpawner5.SpawnEnabled = false;
        }

        public static void theSpawner6True()
        {
            T2DSpawnObject theSpawner6 = theSpawner6 = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("S6");
            if (theSpawner6 != null) theSpawner6.SpawnEnabled = true;
        }

        public static void theSpawner6False()
        {
            T2DSpawnObject theSpawner6 = theSpawner6 = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("S6");
            if (theSpawner6 != null) theSpawner6.SpawnEnabled = false;
        }

        public static void theSpawner7True()
        {
            T2DSpawnObject theSpawner7 = theSpawner7 = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("S7");
            if (theSpawner7 != null) theSpawner7.SpawnEnabled = true;
        }

        public static void theSpawner7False()
        {
            T2DSpawnObject theSpawner7 = theSpawner7 = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("S7");
            if (theSpawner7 != null) theSpawner7.SpawnEnabled = false;
        }

        public static void theSpawner8True()
        {
            T2DSpawnObject theSpawner8 = theSpawner8 = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("S8");
            if (theSpawner8 != null) theSpawner8.SpawnEnabled = true;
        }

        public static void theSpawner8False()
        {
            T2DSpawnObject theSpawner8 = theSpawner8 = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("S8");
            if (theSpawner8 != null) theSpawner8.SpawnEnabled = false;
        }

        public static void theSpawner9True()
        {
            T2DSpawnObject theSpawner9 = theSpawner9 = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("S9");
            if (theSpawner9 != null) theSpawner9.SpawnEnabled = true;
        }

        public static void theSpawner9False()
        {
            T2DSpawnObject theSpawner9 = theSpawner9 = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("S9");
            if (theSpawner9 != null) theSpawner9.SpawnEnabled = false;
        }

        public static void theSpawner10True()
        {
            T2DSpawnObject theSpawner10 = theSpawner10 = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("S10");
            if (theSpawner10 != null) theSpawner10.SpawnEnabled = true;
        }

        public static void theSpawner10False()
        {
            T2DSpawnObject theSpawner10 = theSpawner10 = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("S10");
            if (theSpawner10 != null) theSpawner10.SpawnEnabled = false;
        }

        public static void theSpawner11True()
        {
            T2DSpawnObject theSpawner11 = theSpawner11 = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("S11");
            if (theSpawner11 != null) theSpawner11.SpawnEnabled = true;
        }

        public static void theSpawner11False()
        {
            T2DSpawnObject theSpawner11 = theSpawner11 = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("S11");
            if (theSpawner11 != null) theSpawner11.SpawnEnabled = false;
        }

        public static void theSpawner12True()
        {
            T2DSpawnObject theSpawner12 = theSpawner12 = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("S12");
            if (theSpawner12 != null) theSpawner12.SpawnEnabled = true;
        }

        public static void theSpawner12False()
        {
            T2DSpawnObject theSpawner12 = theSpawner12 = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("S12");
            if (theSpawner12 != null) theSpawner12.SpawnEnabled = false;
        }

        public static void theSpawner13True()
        {
            T2DSpawnObject theSpawner13 = theSpawner13 = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("S13");
            if (theSpawner13 != null) theSpawner13.SpawnEnabled = true;
        }

        public static void theSpawner13False()
        {
            T2DSpawnObject theSpawner13 = theSpawner13 = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("S13");
            if (theSpawner13 != null) theSpawner13.SpawnEnabled = false;
        }

        public static void theSpawner14True()
        {
            T2DSpawnObject theSpawner14 = theSpawner14 = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("S14");
            if (theSpawner14 != null) theSpawner14.SpawnEnabled = true;
        }

        public static void theSpawner14False()
        {
            T2DSpawnObject theSpawner14 = theSpawner14 = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("S14");
            if (theSpawner14 != null) theSpawner14.SpawnEnabled = false;
        }

        public static void theSpawner15True()
        {
            T2DSpawnObject theSpawner15 = theSpawner15 = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("S15");
            if (theSpawner15 != null) theSpawner15.SpawnEnabled = true;
        }

        public static void theSpawner15False()
        {
            T2DSpawnObject theSpawner15 = theSpawner15 = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("S15");
            if (theSpawner15 != null) theSpawner15.SpawnEnabled = false;
        }

        public static void theSpawner16True()
        {
            T2DSpawnObject theSpawner16 = theSpawner16 = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("S16");
            if (theSpawner16 != null) theSpawner16.SpawnEnabled = true;
        }

        public static void theSpawner16False()
        {
            T2DSpawnObject theSpawner16 = theSpawner16 = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("S16");
            if (theSpawner16 != null) theSpawner16.SpawnEnabled = false;
        }

        public static void theSpawner17True()
        {
            T2DSpawnObject theSpawner17 = theSpawner17 = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("S17");
            if (theSpawner17 != null) theSpawner17.SpawnEnabled = true;
        }

        public static void theSpawner17False()
        {
            T2DSpawnObject theSpawner17 = theSpawner17 = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("S17");
            if (theSpawner17 != null) theSpawner17.SpawnEnabled = false;
        }

        public static void theSpawner18True()
        {
            T2DSpawnObject theSpawner18 = theSpawner18 = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("S18");
            if (theSpawner18 != null) theSpawner18.SpawnEnabled = true;
        }

        public static void theSpawner18False()
        {
            T2DSpawnObject theSpawner18 = theSpawner18 = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("S18");
            if (theSpawner18 != null) theSpawner18.SpawnEnabled = false;
        }

        /// <summary>
        /// S19, S20 and S21 are never switched outside the TwentySeconds to OneHundredSeconds
        /// window, apart from the final shutdown in TwoNinetyFiveSeconds.
        /// </summary>
        public static void theSpawner19True()
        {
            T2DSpawnObject theSpawner19 = theSpawner19 = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("S19");
            if (theSpawner19 != null) theSpawner19.SpawnEnabled = true;
        }

        public static void theSpawner19False()
        {
            T2DSpawnObject theSpawner19 = theSpawner19 = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("S19");
            if (theSpawner19 != null) theSpawner19.SpawnEnabled = false;
        }

        public static void theSpawner20True()
        {
            T2DSpawnObject theSpawner20 = theSpawner20 = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("S20");
            if (theSpawner20 != null) theSpawner20.SpawnEnabled = true;
        }

        public static void theSpawner20False()
        {
            T2DSpawnObject theSpawner20 = theSpawner20 = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("S20");
            if (theSpawner20 != null) theSpawner20.SpawnEnabled = false;
        }

        public static void theSpawner21True()
        {
            T2DSpawnObject theSpawner21 = theSpawner21 = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("S21");
            if (theSpawner21 != null) theSpawner21.SpawnEnabled = true;
        }

        public static void theSpawner21False()
        {
            T2DSpawnObject theSpawner21 = theSpawner21 = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("S21");
            if (theSpawner21 != null) theSpawner21.SpawnEnabled = false;
        }


        /// <summary>
        /// Both strings are rebuilt from Game.Instance on every render, before base.OnRender draws
        /// the child controls, so the values shown are those read in the same frame. For example, a
        /// PlayerScore of 120 and a HealthLevel of 3 are drawn as "Points: 120" and "Energy: 3".
        /// </summary>
        public override void OnRender(Vector2 offset, RectangleF updateRect)
        {
            _playerScore1.Text = "Points: " + Game.Instance.PlayerScore;

            _healthLevel.Text = "Energy: " + Game.Instance.HealthLevel;

            base.OnRender(offset, updateRect);
        }


    }
}
