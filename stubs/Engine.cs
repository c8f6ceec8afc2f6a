// Stand-in for Torque X (GarageGames.Torque.XNA, GameUtil, MathUtil, Materials): the engine frame, sound groups and scene loading.
using System;
using System.Collections.Generic;
using System.IO;
using GarageGames.Torque.Core;
using GarageGames.Torque.Sim;
using GarageGames.Torque.XNA;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.GamerServices;

namespace GarageGames.Torque.XNA
{
    /// <summary>
    /// The engine. Each frame: input, then game time (real time times GameTimeScale), the real-
    /// and game-time schedules, the ticks, and the canvas.
    /// </summary>
    public class TorqueEngineComponent : GameComponent
    {
        public TorqueEngineComponent(Game game) : base(game)
        {
            Instance = this;
            TorqueObjectDatabase.Instance = new TorqueObjectDatabase();
            ProcessList.Instance = new ProcessList();
            PlayerManager.Instance = new PlayerManager();
            InputManager.Instance = new InputManager();
            GUICanvas.Instance = new GUICanvas();
            GameUtil.SoundManager.Instance = new GameUtil.SoundManager();
            Guide._Reset();
        }

        public static TorqueEngineComponent Instance { get; private set; }

        public GameTime GameTime { get; private set; } = new GameTime(TimeSpan.Zero);

        public float GameTimeScale { get; set; } = 1;

        public EventSchedule GameTimeSchedule { get; } = new EventSchedule();

        public EventSchedule RealTimeSchedule { get; } = new EventSchedule();

        public AudioEngine SFXDevice { get; } = new AudioEngine();

        public void Exit()
        {
            Game.Exit();
        }

        public override void Update(GameTime gameTime)
        {
            GameTime = gameTime;
            InputManager.Instance._Dispatch();
            double realMS = gameTime.ElapsedRealTime.TotalMilliseconds;
            double gameMS = realMS * GameTimeScale;
            RealTimeSchedule.Advance(realMS);
            GameTimeSchedule.Advance(gameMS);
            ProcessList.Instance.Advance(realMS, GameTimeScale);
            GUICanvas.Instance._Frame((float)(realMS / 1000));
        }
    }
}

namespace GarageGames.Torque.GameUtil
{
    public class TorqueGame : Game
    {
        public TorqueEngineComponent Engine { get; private set; }

        public SceneLoader SceneLoader { get; private set; }

        /// <summary>Runs the game with the console as its input device.</summary>
        public override void Run()
        {
            InputManager.StartConsoleReader();
            base.Run();
        }

        protected override void Initialize()
        {
            Engine = new TorqueEngineComponent(this);
            Components.Add(Engine);
            SceneLoader = new SceneLoader();
            base.Initialize();
        }
    }

    public class SoundGroup
    {
        private readonly List<Cue> _cues = new List<Cue>();

        /// <summary>Every cue this group has played, in order.</summary>
        public IReadOnlyList<Cue> Cues { get { return _cues; } }

        public Cue PlaySound(string cueName)
        {
            Cue cue = new Cue(cueName);
            _cues.Add(cue);
            return cue;
        }
    }

    /// <summary>Sound groups; the bank files are not read and no sound is made.</summary>
    public class SoundManager
    {
        public static SoundManager Instance { get; internal set; } = new SoundManager();

        public SoundGroup RegisterSoundGroup(string name, string waveBankFile, string soundBankFile)
        {
            return new SoundGroup();
        }
    }

    /// <summary>
    /// Scenes. No scene file is shipped and none is read: a scene built in code is registered for
    /// its path with RegisterCodeScene; any other path loads nothing and says so.
    /// </summary>
    public class SceneLoader
    {
        private static readonly Dictionary<string, Action> _codeScenes = new Dictionary<string, Action>();
        private int _lastSceneStart = -1;

        /// <summary>Builds the scene for a path in code; null removes the builder.</summary>
        public static void RegisterCodeScene(string path, Action build)
        {
            if (build == null)
                _codeScenes.Remove(path);
            else
                _codeScenes[path] = build;
        }

        public void Load(string path)
        {
            _lastSceneStart = TorqueObjectDatabase.Instance.NextIndex;
            Action build;
            if (_codeScenes.TryGetValue(path, out build))
                build();
            else
                Console.WriteLine("Scene " + path + " not loaded: " + (File.Exists(path) ? "scene files are not read here" : "no such file"));
        }

        /// <summary>Unregisters what the last Load brought in and what was registered after it.</summary>
        public void UnloadLastScene()
        {
            if (_lastSceneStart < 0)
                return;
            foreach (TorqueObject obj in TorqueObjectDatabase.Instance.FindObjects<TorqueObject>())
                if (obj._registrationIndex >= _lastSceneStart)
                    TorqueObjectDatabase.Instance.Unregister(obj);
            _lastSceneStart = -1;
        }
    }
}

namespace GarageGames.Torque.MathUtil
{
    public struct RectangleF
    {
        public RectangleF(Vector2 position, Vector2 size)
        {
            X = position.X;
            Y = position.Y;
            Width = size.X;
            Height = size.Y;
        }

        public float X;
        public float Y;
        public float Width;
        public float Height;
    }
}

namespace GarageGames.Torque.Materials
{
    public class SimpleMaterial
    {
        public bool IsTranslucent { get; set; }

        public bool IsColorBlended { get; set; }
    }
}

namespace GarageGames.Torque.Util { internal static class NamespaceHolder { } }
namespace GarageGames.Torque.Platform { internal static class NamespaceHolder { } }
namespace GarageGames.Torque.SceneGraph { internal static class NamespaceHolder { } }
namespace GarageGames.Torque.T3D { internal static class NamespaceHolder { } }
namespace GarageGames.Torque.Serialization { internal static class NamespaceHolder { } }
namespace GarageGames.Torque.GFX { internal static class NamespaceHolder { } }
