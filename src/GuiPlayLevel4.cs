/*
 * Builds the in-game HUD for the Corona stage and drives that stage's timeline by switching named
 * spawners in the scene on and off. The constructor lays out score and health labels that share
 * one orange Courier style. It then sets the shared LevelID flags so only Corona is unpaused, and
 * queues InitializeGamePlay on the game-time schedule. InitializeGamePlay hides the start and
 * end-screen objects and disables all spawners the helpers cover. The timed handlers then flip
 * spawner groups through the True/False helpers, later showing the win screen, freezing game time
 * and restoring it. OnRender rewrites both labels on every frame from Game.Instance.
 */
using System;
using GarageGames.Torque.GUI;
using GarageGames.Torque.Core;
using GarageGames.Torque.T2D;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GarageGames.Torque.Sim;
namespace StarterGame2D
{
    /// <summary>
    /// The screen is its own GUI folder: the labels are parented to it, and it is parented to
    /// GUICanvas.Instance.
    /// </summary>
    public class GuiPlayLevel4 : GUISceneview, IGUIScreen
    {
        /// <summary>
        /// Rewritten on every render by OnRender, so the text set in the constructor only shows
        /// until the first frame is drawn.
        /// </summary>
        GUIText _playerScore1;
        GUIText _healthLevel;
        GUIBitmap _target;
        /// <summary>
        /// Positioned and made visible in the constructor but given no text here, so it draws
        /// nothing until something assigns Text.
        /// </summary>
        GUIText _gameText;
        GUITextStyle styleMain = new GUITextStyle();
        GUIBitmapStyle bitmapStyle = new GUIBitmapStyle();

        public GuiPlayLevel4()
        {
            GUIStyle RootStyle = new GUIStyle();

            Name = "GuiPlay";

            Style = RootStyle;
            // A fixed 1280x720 view; the label positions below are absolute pixel offsets inside
            // this area.
            Size = new Vector2(1280, 720);
            Folder = GUICanvas.Instance;

            styleMain = new GUITextStyle();

            // This one style object is shared by all three labels, so changing any of these
            // settings later restyles every label at once.
            styleMain.FontType = "Courier22";
            styleMain.TextColor[CustomColor.ColorBase] = Color.Orange;
            // With SizeToText off, each label keeps the box size set below, and JustifyCenter
            // centres the text inside that box.
            styleMain.SizeToText = false;
            styleMain.Alignment = TextAlignment.JustifyCenter;
            styleMain.PreserveAspectRatio = true;

            //Turn on the score box
            _playerScore1 = new GUIText();

            _playerScore1.Style = styleMain;
            // The score box starts 25 px from the top-left corner.
            _playerScore1.Position = new Vector2(25, 25);
            _playerScore1.Size = new Vector2(400, 120);
            _playerScore1.Visible = true;
            _playerScore1.Folder = this;
            _playerScore1.Text = "Player Score:";  // The text string

            //Turn on the health level box
            _healthLevel = new GUIText();

            _healthLevel.Style = styleMain;
            // The box spans x 780 to 1180, mirroring the score box with a 100 px margin to the
            // 1280 px right edge.
            _healthLevel.Position = new Vector2(780, 25);
            _healthLevel.Size = new Vector2(400, 120);
            _healthLevel.Visible = true;
            _healthLevel.Folder = this;
            _healthLevel.Text = "Health Level";  // The text string

            //Turn on the gametext box
            _gameText = new GUIText();

            _gameText.Style = styleMain;
            // This places the box's top-left corner, not its centre, at the midpoint of _bounds,
            // so the 400x400 box extends right and down from there.
            _gameText.Position = new Vector2(_bounds.Width / 2, _bounds.Height / 2);
            _gameText.Size = new Vector2(400, 400);
            _gameText.Visible = true;
            _gameText.Folder = this;

            bitmapStyle = new GUIBitmapStyle();
            bitmapStyle.SizeToBitmap = false;

            // Marks Corona as loaded and resets its timeline time to 0. Locus, Cordon and Gyre are
            // paused and Corona is unpaused, and other code reading LevelID sees this as soon as
            // the screen is constructed.
            LevelID.CoronaIsLoaded = true;
            LevelID.TimeLineTimeCorona = 0;
            LevelID.LocusIsPaused = true;
            LevelID.CordonIsPaused = true;
            LevelID.GyreIsPaused = true;
            LevelID.CoronaIsPaused = false;

        // The call goes through the game-time schedule with a 0 ms delay rather than being made
        // directly from the constructor.
        Game.Instance.Engine.GameTimeSchedule.Schedule(
                GetMillisecondsFromSeconds(0),
                InitializeGamePlay);

        }
        /// <summary>
        /// Converts whole seconds to the millisecond delays the schedule takes, e.g. 5 gives 5000.
        /// Inputs above 2,147,483 seconds overflow int.
        /// </summary>
        public int GetMillisecondsFromSeconds(int seconds)
        {
            return seconds * 1000;
        }

        /// <summary>
        /// Clears the CoronaIsLoaded flag the constructor set and releases CoronaStopSound. Each
        /// start and end-screen object is looked up by name and hidden, and a name that is not
        /// found is skipped. Every spawner group is then disabled, so the timeline starts with
        /// nothing spawning until a timed handler enables a group.
        /// </summary>
        public void InitializeGamePlay(object sender, ScheduledEventArguments args)
        {

            LevelID.CoronaIsLoaded = false;
            LevelID.CoronaStopSound = false;

            T2DSceneObject BStart = TorqueObjectDatabase.Instance.FindObject<T2DSceneObject>("BStart");
            if (BStart != null)
            {
                BStart.Visible = false;
            }
            T2DSceneObject BStart1 = TorqueObjectDatabase.Instance.FindObject<T2DSceneObject>("BStart1");
            if (BStart1 != null)
            {
                BStart1.Visible = false;
            }
            T2DSceneObject BStart2 = TorqueObjectDatabase.Instance.FindObject<T2DSceneObject>("BStart2");
            if (BStart2 != null)
            {
                BStart2.Visible = false;
            }
            T2DSceneObject BlackGameOver = TorqueObjectDatabase.Instance.FindObject<T2DSceneObject>("BlackGameOver");
            if (BlackGameOver != null)
            {
                BlackGameOver.Visible = false;
            }
            T2DSceneObject BlackWin = TorqueObjectDatabase.Instance.FindObject<T2DSceneObject>("BlackWin");
            if (BlackWin != null)
            {
                BlackWin.Visible = false;
            }

            //Corona - Start
            BCSFalse();
            GCSFalse();
            O1CSFalse();
            O2CSFalse();
            RCSFalse();
            WCSFalse();
            YCSFalse();
            Boss1False();
            Boss2False();
            Boss3False();
            Boss4False();
        }

        /// <summary>
        /// Turns on the BCS and GCS spawners and hides the Bwelcome object if it exists.
        /// </summary>
        public static void FiveSeconds(object sender, ScheduledEventArguments args)
        {
            BCSTrue();
            GCSTrue();

            // - Get a reference to the scene object
            T2DSceneObject Bwelcome = TorqueObjectDatabase.Instance.FindObject<T2DSceneObject>("Bwelcome");
            if (Bwelcome != null)
            {
                // - Hide it
                Bwelcome.Visible = false;
            }
        }

        /// <summary>
        /// Does nothing, so whatever spawner state the previous handler left stays in effect.
        /// </summary>
        public static void TenSeconds(object sender, ScheduledEventArguments args)
        {
        }

        /// <summary>
        /// Swaps spawner groups: O1CS and O2CS go on, and BCS and GCS (enabled by FiveSeconds) go
        /// off. Each call touches a different spawner, so their order does not matter.
        /// </summary>
        public static void FifteenSeconds(object sender, ScheduledEventArguments args)
        {
            O1CSTrue();
            O2CSTrue();
            BCSFalse();
            GCSFalse();
        }

        public static void TwentySeconds(object sender, ScheduledEventArguments args)
        {
        }

        /// <summary>
        /// Leaves O1CS and O2CS off, so no regular spawner enabled so far remains active before the
        /// first boss group.
        /// </summary>
        public static void TwentyFiveSeconds(object sender, ScheduledEventArguments args)
        {
            O1CSFalse();
            O2CSFalse();
        }

        /// <summary>
        /// Enables all three Boss1 spawners at once.
        /// </summary>
        public static void ThirtySeconds(object sender, ScheduledEventArguments args)
        {
            Boss1True();
        }

        /// <summary>
        /// Ends the Boss1 wave. Setting O1CS and O2CS false again has no further effect if
        /// TwentyFiveSeconds already ran, because SpawnEnabled is simply assigned false.
        /// </summary>
        public static void ThirtyFiveSeconds(object sender, ScheduledEventArguments args)
        {
            Boss1False();
            O1CSFalse();
            O2CSFalse();
        }

        public static void FourtySeconds(object sender, ScheduledEventArguments args)
        {
        }

        /// <summary>
        /// Enables the RCS, WCS and YCS spawners together.
        /// </summary>
        public static void FourtyFiveSeconds(object sender, ScheduledEventArguments args)
        {
            RCSTrue();
            WCSTrue();
            YCSTrue();
        }

        public static void FiftySeconds(object sender, ScheduledEventArguments args)
        {
        }

        public static void FiftyFiveSeconds(object sender, ScheduledEventArguments args)
        {
        }

        /// <summary>
        /// Enables the three Boss2 spawners while RCS, WCS and YCS stay as earlier handlers left
        /// them.
        /// </summary>
        public static void SixtySeconds(object sender, ScheduledEventArguments args)
        {
            Boss2True();
        }

        public static void SixtyFiveSeconds(object sender, ScheduledEventArguments args)
        {
            Boss2False();
        }

        /// <summary>
        /// Keeps WCS and YCS on (reassigning true if FourtyFiveSeconds already enabled them) and
        /// turns RCS off.
        /// </summary>
        public static void SeventySeconds(object sender, ScheduledEventArguments args)
        {
            WCSTrue();
            YCSTrue();
            RCSFalse();
        }

        public static void SeventyFiveSeconds(object sender, ScheduledEventArguments args)
        {
            WCSFalse();
            YCSFalse();
        }

        /// <summary>
        /// Brings BCS and GCS back and removes WCS and YCS, so after this only the B and G spawners
        /// of the regular groups are active.
        /// </summary>
        public static void EightySeconds(object sender, ScheduledEventArguments args)
        {
            BCSTrue();
            GCSTrue();
            WCSFalse();
            YCSFalse();
        }

        public static void EightyFiveSeconds(object sender, ScheduledEventArguments args)
        {
            BCSFalse();
            GCSFalse();
        }

        /// <summary>
        /// Enables the Boss3 group; BCS and GCS were switched off by EightyFiveSeconds.
        /// </summary>
        public static void NinetySeconds(object sender, ScheduledEventArguments args)
        {
            Boss3True();
        }

        public static void NinetyFiveSeconds(object sender, ScheduledEventArguments args)
        {
            Boss3False();
        }

        /// <summary>
        /// Enables RCS and YCS only; WCS stays off.
        /// </summary>
        public static void OneHundredSeconds(object sender, ScheduledEventArguments args)
        {
            RCSTrue();
            YCSTrue();
        }

        public static void OneHundredFiveSeconds(object sender, ScheduledEventArguments args)
        {
        }

        /// <summary>
        /// Enables the Boss4 group while RCS and YCS remain on.
        /// </summary>
        public static void OneTenSeconds(object sender, ScheduledEventArguments args)
        {
            Boss4True();
        }

        /// <summary>
        /// Disables Boss4 along with RCS and YCS, clearing every spawner this timeline has turned
        /// on.
        /// </summary>
        public static void OneFifteenSeconds(object sender, ScheduledEventArguments args)
        {
            Boss4False();
            RCSFalse();
            YCSFalse();
        }

        /// <summary>
        /// Starts the combined wave by enabling four regular groups. OneTwentyFiveSeconds adds the
        /// other three, so all seven are active after it runs.
        /// </summary>
        public static void OneTwentySeconds(object sender, ScheduledEventArguments args)
        {
            BCSTrue();
            GCSTrue();
            O1CSTrue();
            YCSTrue();
        }

        public static void OneTwentyFiveSeconds(object sender, ScheduledEventArguments args)
        {
            O2CSTrue();
            RCSTrue();
            WCSTrue();
        }

        /// <summary>
        /// Removes the four groups enabled by OneTwentySeconds, leaving O2CS, RCS and WCS running.
        /// </summary>
        public static void OneThritySeconds(object sender, ScheduledEventArguments args)
        {
            BCSFalse();
            GCSFalse();
            O1CSFalse();
            YCSFalse();
        }

        public static void OneThrityFiveSeconds(object sender, ScheduledEventArguments args)
        {
        }

        public static void OneFourtySeconds(object sender, ScheduledEventArguments args)
        {
        }

        public static void OneFourtyFiveSeconds(object sender, ScheduledEventArguments args)
        {
        }

        /// <summary>
        /// Disables the last three regular spawners, so no regular spawner remains enabled.
        /// </summary>
        public static void OneFiftySeconds(object sender, ScheduledEventArguments args)
        {
            O2CSFalse();
            RCSFalse();
            WCSFalse();
        }

        public static void OneFiftyFiveSeconds(object sender, ScheduledEventArguments args)
        {
        }

        public static void OneSixtySeconds(object sender, ScheduledEventArguments args)
        {
        }

        /// <summary>
        /// Shows the win screen, then sets GameTimeScale to 0 so game time stops advancing and
        /// time-driven movement halts behind it.
        /// </summary>
        public static void OneSixtyFiveSeconds(object sender, ScheduledEventArguments args)
        {
            // - Get a reference to the scene object
            T2DSceneObject BlackWin = TorqueObjectDatabase.Instance.FindObject<T2DSceneObject>("BlackWin");
            if (BlackWin != null)
            {
                // Make the game win screen visible
                BlackWin.Visible = true;
            }

            Game.Instance.Engine.GameTimeScale = 0;

        }

        /// <summary>
        /// Restores normal game speed, undoing the freeze from OneSixtyFiveSeconds, then calls
        /// _doneHereCorona. CordonStopSound is set true and then cleared a few lines later, so it
        /// ends false. Locus, Gyre and Corona stop-sound flags are all left false as well.
        /// </summary>
        public static void OneSevetySeconds(object sender, ScheduledEventArguments args)
        {
            Game.Instance.Engine.GameTimeScale = 1;
            in_DualStickControls._doneHereCorona();
            LevelID.CordonStopSound = true;

            LevelID.LocusStopSound = false;
            LevelID.GyreStopSound = false;

            //Release the sound
            LevelID.CordonStopSound = false;
            LevelID.CoronaStopSound = false;

            // - Clean up garbage, so no stutters
            System.GC.Collect();

        }

        public static void OneSevetyFiveSeconds(object sender, ScheduledEventArguments args)
        {
        }

        public static void OneEightySeconds(object sender, ScheduledEventArguments args)
        {
        }

        public static void OneEightyFiveSeconds(object sender, ScheduledEventArguments args)
        {
        }

        /// <summary>
        /// From here on the handlers are instance methods rather than static, and all of them are
        /// empty.
        /// </summary>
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

        public void ThreeHundredSeconds(object sender, ScheduledEventArguments args)
        {
        }

        /// <summary>
        /// Every spawner helper looks up its spawner by name on each call instead of caching it, so
        /// a spawner added to the database later is still found. If the name is not registered, the
        /// call does nothing.
        /// </summary>
        public static void BCSTrue()
        {
            // Each True/False pair differs only in the name it looks up and the value it assigns
            // to SpawnEnabled.
            T2DSpawnObject BCS;
            BCS = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("BCS");
            if (BCS != null) BCS.SpawnEnabled = true;
        }

        public static void BCSFalse()
        {
            T2DSpawnObject BCS;
            BCS = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("BCS");
            if (BCS != null) BCS.SpawnEnabled = false;
        }

        public static void GCSTrue()
        {
            T2DSpawnObject GCS;
            GCS = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("GCS");
            if (GCS != null) GCS.SpawnEnabled = true;
        }

        public static void GCSFalse()
        {
            T2DSpawnObject GCS;
            GCS = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("GCS");
            if (GCS != null) GCS.SpawnEnabled = false;
        }

        public static void O1CSTrue()
        {
            T2DSpawnObject O1CS;
            O1CS = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("O1CS");
            if (O1CS != null) O1CS.SpawnEnabled = true;
        }

        public static void O1CSFalse()
        {
            T2DSpawnObject O1CS;
            O1CS = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("O1CS");
            if (O1CS != null) O1CS.SpawnEnabled = false;
        }

        public static void O2CSTrue()
        {
            T2DSpawnObject O2CS;
            O2CS = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("O2CS");
            if (O2CS != null) O2CS.SpawnEnabled = true;
        }

        public static void O2CSFalse()
        {
            T2DSpawnObject O2CS;
            O2CS = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("O2CS");
            if (O2CS != null) O2CS.SpawnEnabled = false;
        }

        public static void RCSTrue()
        {
            T2DSpawnObject RCS;
            RCS = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("RCS");
            if (RCS != null) RCS.SpawnEnabled = true;
        }

        public static void RCSFalse()
        {
            T2DSpawnObject RCS;
            RCS = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("RCS");
            if (RCS != null) RCS.SpawnEnabled = false;
        }

        public static void WCSTrue()
        {
            T2DSpawnObject WCS;
            WCS = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("WCS");
            if (WCS != null) WCS.SpawnEnabled = true;
        }

        public static void WCSFalse()
        {
            T2DSpawnObject WCS;
            WCS = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("WCS");
            if (WCS != null) WCS.SpawnEnabled = false;
        }

        public static void YCSTrue()
        {
            T2DSpawnObject YCS;
            YCS = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("YCS");
            if (YCS != null) YCS.SpawnEnabled = true;
        }

        public static void YCSFalse()
        {
            T2DSpawnObject YCS;
            YCS = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("YCS");
            if (YCS != null) YCS.SpawnEnabled = false;
        }

        /// <summary>
        /// The boss helpers control three spawners per boss (A, B, C). Each one is null-checked on
        /// its own, so a missing spawner does not stop the others from being switched.
        /// </summary>
        public static void Boss1True()
        {
            T2DSpawnObject Boss1A;
            Boss1A = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("Boss1A");
            T2DSpawnObject Boss1B;
            Boss1B = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("Boss1B");
            T2DSpawnObject Boss1C;
            Boss1C = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("Boss1C");

            if (Boss1A != null) Boss1A.SpawnEnabled = true;
            if (Boss1B != null) Boss1B.SpawnEnabled = true;
            if (Boss1C != null) Boss1C.SpawnEnabled = true;
        }

        public static void Boss1False()
        {
            // The same lookups as Boss1True, assigning false; the later boss pairs repeat this
            // pattern with their own names.
            T2DSpawnObject Boss1A;
            Boss1A = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("Boss1A");
            T2DSpawnObject Boss1B;
            Boss1B = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("Boss1B");
            T2DSpawnObject Boss1C;
            Boss1C = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("Boss1C");

            if (Boss1A != null) Boss1A.SpawnEnabled = false;
            if (Boss1B != null) Boss1B.SpawnEnabled = false;
            if (Boss1C != null) Boss1C.SpawnEnabled = false;
        }

        public static void Boss2True()
        {
            T2DSpawnObject Boss2A;
            Boss2A = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("Boss2A");
            T2DSpawnObject Boss2B;
            Boss2B = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("Boss2B");
            T2DSpawnObject Boss2C;
            Boss2C = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("Boss2C");

            if (Boss2A != null) Boss2A.SpawnEnabled = true;
            if (Boss2B != null) Boss2B.SpawnEnabled = true;
            if (Boss2C != null) Boss2C.SpawnEnabled = true;
        }

        public static void Boss2False()
        {
            T2DSpawnObject Boss2A;
            Boss2A = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("Boss2A");
            T2DSpawnObject Boss2B;
            Boss2B = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("Boss2B");
            T2DSpawnObject Boss2C;
            Boss2C = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("Boss2C");

            if (Boss2A != null) Boss2A.SpawnEnabled = false;
            if (Boss2B != null) Boss2B.SpawnEnabled = false;
            if (Boss2C != null) Boss2C.SpawnEnabled = false;
        }

        public static void Boss3True()
        {
            T2DSpawnObject Boss3A;
            Boss3A = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("Boss3A");
            T2DSpawnObject Boss3B;
            Boss3B = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("Boss3B");
            T2DSpawnObject Boss3C;
            Boss3C = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("Boss3C");

            if (Boss3A != null) Boss3A.SpawnEnabled = true;
            if (Boss3B != null) Boss3B.SpawnEnabled = true;
            if (Boss3C != null) Boss3C.SpawnEnabled = true;
        }

        public static void Boss3False()
        {
            T2DSpawnObject Boss3A;
            Boss3A = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("Boss3A");
            T2DSpawnObject Boss3B;
            Boss3B = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("Boss3B");
            T2DSpawnObject Boss3C;
            Boss3C = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("Boss3C");

            if (Boss3A != null) Boss3A.SpawnEnabled = false;
            if (Boss3B != null) Boss3B.SpawnEnabled = false;
            if (Boss3C != null) Boss3C.SpawnEnabled = false;
        }

        public static void Boss4True()
        {
            T2DSpawnObject Boss4A;
            Boss4A = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("Boss4A");
            T2DSpawnObject Boss4B;
            Boss4B = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("Boss4B");
            T2DSpawnObject Boss4C;
            Boss4C = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("Boss4C");

            if (Boss4A != null) Boss4A.SpawnEnabled = true;
            if (Boss4B != null) Boss4B.SpawnEnabled = true;
            if (Boss4C != null) Boss4C.SpawnEnabled = true;
        }

        public static void Boss4False()
        {
            T2DSpawnObject Boss4A;
            Boss4A = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("Boss4A");
            T2DSpawnObject Boss4B;
            Boss4B = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("Boss4B");
            T2DSpawnObject Boss4C;
            Boss4C = TorqueObjectDatabase.Instance.FindObject<T2DSpawnObject>("Boss4C");

            if (Boss4A != null) Boss4A.SpawnEnabled = false;
            if (Boss4B != null) Boss4B.SpawnEnabled = false;
            if (Boss4C != null) Boss4C.SpawnEnabled = false;
        }


        /// <summary>
        /// Refreshes both labels just before the base class draws, so the HUD always shows the
        /// current values. For example, a PlayerScore of 150 displays as "Points: 150".
        /// </summary>
        public override void OnRender(Vector2 offset, GarageGames.Torque.MathUtil.RectangleF updateRect)
        {
            _playerScore1.Text = "Points: " + Game.Instance.PlayerScore;  // The text string
            _healthLevel.Text = "Energy: " + Game.Instance.HealthLevel;  // The text string
            base.OnRender(offset, updateRect);
        }


    }
    /// <summary>
    /// Static state shared across the program: load, pause, stop-sound, death and timeline values
    /// per stage. Any screen can read or write these, and GuiPlayLevel4 relies on other code
    /// observing the pause and sound flags it sets.
    /// </summary>
    class LevelID
    {
        //Level 4 - Locus, Cordon, Gyre, and Corona
        public static bool LocusIsLoaded = false;
        public static bool CordonIsLoaded = false;
        public static bool GyreIsLoaded = false;
        public static bool CoronaIsLoaded = false;

        /// <summary>
        /// Defaults are false and zero until some screen assigns them.
        /// </summary>
        public static bool LoadLevel = false;

        public static bool LocusStopSound = false;
        public static bool CordonStopSound = false;
        public static bool GyreStopSound = false;
        public static bool CoronaStopSound = false;

        public static bool PlayerIsActiveBool = false;

        public static bool PlayerIsDead = false;
        public static bool PlayerIsDeadCordon = false;
        public static bool PlayerIsDeadGyre = false;
        public static bool PlayerIsDeadCorona = false;

        /// <summary>
        /// An uninitialised static int, so it starts at 0.
        /// </summary>
        public static int PlayerHitPoints;

        /// <summary>
        /// One timeline value per stage; GuiPlayLevel4 resets only TimeLineTimeCorona.
        /// </summary>
        public static float TimeLineTime;
        public static float TimeLineTimeCordon;
        public static float TimeLineTimeGyre;
        public static float TimeLineTimeCorona;

        public static bool LocusIsPaused = false;
        public static bool CordonIsPaused = false;
        public static bool GyreIsPaused = false;
        public static bool CoronaIsPaused = false;

        public static bool PadRumble = false;
    }
}
