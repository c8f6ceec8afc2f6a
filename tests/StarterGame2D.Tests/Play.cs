using System;
using System.IO;
using System.Reflection;
using GarageGames.Torque.GUI;
using GarageGames.Torque.Sim;
using StarterGame2D;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace StarterGame2D.Tests
{
    /// <summary>
    /// Starts the game the way Main does (a Game put in Game._myGame, BeginRun through the
    /// engine's first frame), then drives it with frames and console lines, never waiting.
    /// </summary>
    static class Play
    {
        public static StringWriter Output;

        public static Game Start()
        {
            // The game's static state outlives a Game; each test starts from the first commit's values.
            foreach (FieldInfo field in typeof(LevelID).GetFields(BindingFlags.Public | BindingFlags.Static))
                field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
            foreach (System.Type type in new[] { typeof(in_DualStickControls), typeof(in_ShooterControls) })
                foreach (FieldInfo cue in type.GetFields(BindingFlags.Public | BindingFlags.Static))
                    cue.SetValue(null, null);
            typeof(gp_PlayerComponent).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            TestScene.Renew();
            Output = new StringWriter();
            Console.SetOut(Output);

            Game game = new Game();
            typeof(Game).GetField("_myGame", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, game);
            game.RunOneFrame();
            return game;
        }

        /// <summary>Starts the game and plays through the splashes; pad Start then opens the menu.</summary>
        public static Game ToMenu(int pad = 0)
        {
            Game game = Start();
            game.Seconds(12.1);
            game.Type("pad" + pad + " Start");
            return game;
        }

        public static void Seconds(this Game game, double seconds, int frameMS = 100)
        {
            for (double t = 0; t < seconds * 1000 - 0.001; t += frameMS)
                game.RunOneFrame(TimeSpan.FromMilliseconds(frameMS));
        }

        /// <summary>One console line: its press and, on the next frame, its release.</summary>
        public static void Type(this Game game, string line)
        {
            InputManager.QueueLine(line);
            game.RunOneFrame(TimeSpan.FromMilliseconds(16));
            game.RunOneFrame(TimeSpan.FromMilliseconds(16));
        }

        public static GUIControl Screen
        {
            get { return GUICanvas.Instance.ContentControl; }
        }
    }
}
