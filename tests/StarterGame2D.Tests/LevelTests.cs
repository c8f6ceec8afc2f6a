/*
 * These xUnit tests drive the game from its menu into each of the four levels and check the level
 * flags, overlay visibility and spawner switches that each level sets. Each test first passes a
 * level's scene, overlay names and spawner names to TestScene.Hold, then reaches the level through
 * Play.ToMenu or BoughtLevel. Game.Seconds advances game time so that scheduled timeline steps
 * fire, and the assertions read spawner state through TestScene.On and overlay state through
 * Visible. ReturnsToTheMenuByItself checks that a level's end step returns to GuiMainMenu with
 * game time running again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GarageGames.Torque.T2D;
using GarageGames.Torque.XNA;
using Microsoft.Xna.Framework.GamerServices;
using Xunit;

namespace StarterGame2D.Tests
{
    public class LevelTests
    {
        /// <summary>
        /// The order of each overlay array matters because the tests apply Take(5), which leaves
        /// out the last entry: CordonOverlays.Take(5) covers CStart1 to OrangeWin but not Owelcome.
        /// </summary>
        private static readonly string[] CordonOverlays = { "CStart1", "CStart2", "CStart3", "OrangeGameOver", "OrangeWin", "Owelcome" };
        /// <summary>
        /// After the first frame of level 2, only SPSpawner and YSpawner are expected on, and every
        /// other name here is expected off.
        /// </summary>
        private static readonly string[] CordonSpawners = { "YSpawner", "LBSpawner", "GSpawner", "PSpawner", "BSpawner", "SYSpawner", "SLBSpawner",
            "SGSpawner", "SPSpawner", "SBSpawner", "SYSpawner1", "SLBSpawner1", "SGSpawner1", "SPSpawner1", "SBSpawner1" };
        private static readonly string[] GyreOverlays = { "GStart", "GStart2", "GStart3", "WhiteGameOver", "WhiteWin", "Wwelcome" };
        private static readonly string[] CoronaOverlays = { "BStart", "BStart1", "BStart2", "BlackGameOver", "BlackWin", "Bwelcome" };
        private static readonly string[] CoronaSpawners = { "BCS", "GCS", "O1CS", "O2CS", "RCS", "WCS", "YCS", "Boss1A", "Boss1B", "Boss1C",
            "Boss2A", "Boss2B", "Boss2C", "Boss3A", "Boss3B", "Boss3C", "Boss4A", "Boss4B", "Boss4C" };

        /// <summary>
        /// Each group from 1 to 5 adds three BS names (A to C) and five RS names (A to E), so group
        /// 1 gives BS1A, BS1B, BS1C, RS1A to RS1E. That makes 1 + 5 × 8 = 41 names, with StartBoss
        /// first so that Skip(1) leaves exactly the spawners expected off.
        /// </summary>
        private static string[] GyreSpawners()
        {
            List<string> names = new List<string> { "StartBoss" };
            for (int group = 1; group <= 5; group++)
            {
                names.AddRange("ABC".Select(letter => "BS" + group + letter));
                names.AddRange("ABCDE".Select(letter => "RS" + group + letter));
            }
            return names.ToArray();
        }

        /// <summary>The full-version menu (marked bought by the test) with level 2, 3 or 4 chosen.</summary>
        private static Game BoughtLevel(int level)
        {
            Game game = Play.ToMenu();
            Guide.MarkGameBought();
            Guide.SimulateTrialMode = false;
            // The main menu is reloaded only after the guide is marked bought and trial simulation
            // is turned off, so it loads with the bought state.
            Game.Instance.LoadMainMenu();
            // Level 2 takes one Down press and level 4 takes three before Enter selects the level.
            for (int down = 1; down < level; down++)
                game.Type("Down");
            game.Type("Enter");
            return game;
        }

        /// <summary>The level's end step, this many seconds on, brings the menu back with game time running.</summary>
        private static void ReturnsToTheMenuByItself(Game game, double seconds)
        {
            // This precondition shows that the switch to the menu comes from the elapsed seconds,
            // not from an earlier step.
            Assert.IsNotType<GuiMainMenu>(Play.Screen);
            game.Seconds(seconds);
            Assert.IsType<GuiMainMenu>(Play.Screen);
            Assert.Equal(1, TorqueEngineComponent.Instance.GameTimeScale);
        }

        private static bool Visible(string name)
        {
            return TestScene.Find<T2DSceneObject>(name).Visible;
        }

        [Fact]
        public void J5_LevelOneShowsScoreAndEnergyLoadsItsSceneSetsFlagsAndStartsWithEverySpawnerOff()
        {
            // Level 1 is entered with pad1 A from ToMenu(1). Its flags take effect at once, while
            // LocusIsLoaded stays false.
            TestScene.Hold(TestScene.Locus, TestScene.LocusOverlays, TestScene.Numbered("S", 21));
            Game game = Play.ToMenu(1);
            game.Type("pad1 A");
            Assert.IsType<GuiPlay>(Play.Screen);
            Assert.NotNull(TestScene.Find<T2DSpawnObject>("S21"));
            Assert.False(LevelID.LocusIsPaused);
            Assert.True(LevelID.CordonIsPaused && LevelID.GyreIsPaused && LevelID.CoronaIsPaused);
            Assert.False(LevelID.LocusIsLoaded);
            Assert.All(TestScene.Numbered("S", 21), s => Assert.False(TestScene.On(s)));
            Assert.All(TestScene.LocusOverlays.Skip(1), o => Assert.False(Visible(o)));
            Assert.True(Visible("Gwelcome"));

            // One frame after the score and health are set, the output log must hold the GuiPlay
            // block with its Points and Energy lines, each indented three spaces on its own line.
            Game.Instance.PlayerScore = 150;
            Game.Instance.HealthLevel = 7;
            game.RunOneFrame();
            Assert.Contains("== GuiPlay" + System.Environment.NewLine + "   Points: 150" + System.Environment.NewLine + "   Energy: 7", Play.Output.ToString());
        }

        [Fact]
        public void J6_LevelsTwoToFourSetTheirFlagsAndInitialiseOnTheirScheduledStep()
        {
            // Cordon sets its flags and shows CStart1 as soon as it is entered. The overlay hiding
            // and the two spawners are checked only after one frame, when its initial step runs.
            TestScene.Hold(TestScene.Cordon, CordonOverlays, CordonSpawners);
            Game game = BoughtLevel(2);
            Assert.IsType<GuiPlayLevel2>(Play.Screen);
            Assert.True(LevelID.CordonIsLoaded && !LevelID.CordonIsPaused);
            Assert.True(LevelID.LocusIsPaused && LevelID.GyreIsPaused && LevelID.CoronaIsPaused);
            Assert.True(Visible("CStart1"));
            game.RunOneFrame();
            Assert.All(CordonOverlays.Take(5), o => Assert.False(Visible(o)));
            Assert.True(TestScene.On("SPSpawner") && TestScene.On("YSpawner"));
            Assert.All(CordonSpawners.Where(s => s != "SPSpawner" && s != "YSpawner"), s => Assert.False(TestScene.On(s)));

            // Gyre is reached by pressing Escape at the menu rather than through BoughtLevel. It
            // ends up neither loaded nor paused, with only StartBoss on.
            TestScene.Hold(TestScene.Gyre, GyreOverlays, GyreSpawners());
            game = Play.ToMenu();
            game.Type("Escape");
            Assert.IsType<GuiPlayLevel3>(Play.Screen);
            Assert.False(LevelID.GyreIsLoaded || LevelID.GyreIsPaused);
            Assert.True(LevelID.LocusIsPaused && LevelID.CordonIsPaused && LevelID.CoronaIsPaused);
            Assert.All(GyreOverlays.Take(5), o => Assert.False(Visible(o)));
            Assert.True(TestScene.On("StartBoss"));
            Assert.All(GyreSpawners().Skip(1), s => Assert.False(TestScene.On(s)));

            // Corona leaves both CoronaIsPaused and CoronaIsLoaded false, and all of its spawners
            // start off.
            TestScene.Hold(TestScene.Corona, CoronaOverlays, CoronaSpawners);
            game = BoughtLevel(4);
            Assert.IsType<GuiPlayLevel4>(Play.Screen);
            Assert.False(LevelID.CoronaIsPaused);
            Assert.False(LevelID.CoronaIsLoaded);
            Assert.True(LevelID.LocusIsPaused && LevelID.CordonIsPaused && LevelID.GyreIsPaused);
            Assert.All(CoronaOverlays.Take(5), o => Assert.False(Visible(o)));
            Assert.All(CoronaSpawners, s => Assert.False(TestScene.On(s)));
        }

        [Fact]
        public void J7_LocusTimelineSwitchesSpawnersEndsInTheWinAndReturnsToTheMenuByItself()
        {
            // The Seconds calls add up: 5.5, then 240.5, 245.5, 270.5 and 295.5 seconds into the
            // level.
            TestScene.Hold(TestScene.Locus, TestScene.LocusOverlays, TestScene.Numbered("S", 21), () => TestScene.Ship());
            Game game = Play.ToMenu();
            game.Type("Enter");
            game.Seconds(5.5);
            Assert.True(TestScene.On("S1") && TestScene.On("S5"));
            Assert.False(Visible("Gwelcome"));

            // Subtracting the 5.5 seconds already run moves time to 240.5 seconds in total.
            game.Seconds(240.5 - 5.5);
            Assert.True(TestScene.On("S11") && TestScene.On("S12"));
            Assert.False(TestScene.On("S9"));
            game.Seconds(5);
            Assert.False(TestScene.On("S6") || TestScene.On("S11") || TestScene.On("S12"));
            game.Seconds(25);
            Assert.True(TestScene.On("S9") && TestScene.On("S10"));

            // At 295.5 seconds every spawner is off, GreenWin shows and game time is stopped at
            // scale 0. The two pad0 Start presses that follow leave the scale at 1.
            game.Seconds(25);
            Assert.All(TestScene.Numbered("S", 21), s => Assert.False(TestScene.On(s)));
            Assert.True(Visible("GreenWin"));
            Assert.Equal(0, TorqueEngineComponent.Instance.GameTimeScale);
            game.Type("pad0 Start");
            game.Type("pad0 Start");
            Assert.Equal(1, TorqueEngineComponent.Instance.GameTimeScale);

            // The score is set to 40 just before the return, and after 4.4 + 0.4 = 4.8 seconds the
            // menu is back with the score at 0. This shows that the end step also resets the
            // score.
            Game.Instance.PlayerScore = 40;
            game.Seconds(4.4);
            ReturnsToTheMenuByItself(game, 0.4);
            Assert.Equal(0, Game.Instance.PlayerScore);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void J7_CordonGyreAndCoronaTimelinesCallTheirHandlersOnTime(bool shooterControls)
        {
            // The same tables stand in in_DualStickControls and in_ShooterControls; the end steps
            // stop in_DualStickControls' level music, which only that component starts, so they are
            // played through with it alone.
            Func<T2DSceneObject> ship = () => TestScene.Ship(shooterControls ? new in_ShooterControls() : null);
            // The Cordon checks fall at 80.5, 170.5, 185.5 and 215.5 seconds. The return to the
            // menu follows 6 seconds after the win.
            TestScene.Hold(TestScene.Cordon, CordonOverlays, CordonSpawners, ship);
            Game game = BoughtLevel(2);
            game.Seconds(80.5);
            Assert.False(TestScene.On("SGSpawner"));
            game.Seconds(170.5 - 80.5);
            Assert.True(TestScene.On("LBSpawner"));
            game.Seconds(15);
            Assert.True(TestScene.On("GSpawner"));
            game.Seconds(30);
            Assert.True(Visible("OrangeWin"));
            Assert.Equal(0, TorqueEngineComponent.Instance.GameTimeScale);
            if (!shooterControls)
                ReturnsToTheMenuByItself(game, 6);

            // The Gyre checks run as follows: BS1A is on at 125.5 seconds, the whole BS1 group is
            // off at 130.5, WhiteWin shows at 145.5, and the return follows 5 seconds later.
            TestScene.Hold(TestScene.Gyre, GyreOverlays, GyreSpawners(), ship);
            game = Play.ToMenu();
            game.Type("Escape");
            game.Seconds(125.5);
            Assert.True(TestScene.On("BS1A"));
            game.Seconds(5);
            Assert.False(TestScene.On("BS1A") || TestScene.On("BS1B") || TestScene.On("BS1C"));
            game.Seconds(15);
            Assert.True(Visible("WhiteWin"));
            Assert.Equal(0, TorqueEngineComponent.Instance.GameTimeScale);
            if (!shooterControls)
                ReturnsToTheMenuByItself(game, 5);

            // The Corona checks run as follows: O2CS, RCS and WCS are on at 125.5 seconds,
            // BlackWin shows at 165.5, and the return follows 5 seconds later.
            TestScene.Hold(TestScene.Corona, CoronaOverlays, CoronaSpawners, ship);
            game = BoughtLevel(4);
            game.Seconds(125.5);
            Assert.True(TestScene.On("O2CS") && TestScene.On("RCS") && TestScene.On("WCS"));
            game.Seconds(40);
            Assert.True(Visible("BlackWin"));
            Assert.Equal(0, TorqueEngineComponent.Instance.GameTimeScale);
            if (!shooterControls)
                ReturnsToTheMenuByItself(game, 5);
        }
    }
}
