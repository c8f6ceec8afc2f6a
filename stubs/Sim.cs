// Stand-in for Torque X (GarageGames.Torque.Sim): ticks, schedules, players and input, with the console as the only device.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using GarageGames.Torque.Core;
using GarageGames.Torque.T2D;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace GarageGames.Torque.Sim
{
    public interface ITickObject
    {
        void ProcessTick(Move move, float dt);

        void InterpolateTick(float k);
    }

    public enum Sticks { Stick1 = 0, Stick2 = 1 }

    /// <summary>A player's input for a tick: the sticks the input map's moves set.</summary>
    public class Move
    {
        public Vector2[] Sticks { get; } = new Vector2[2];
    }

    public class ScheduledEventArguments { }

    public delegate void ScheduledEventDelegate(object sender, ScheduledEventArguments args);

    /// <summary>Callbacks due after a delay; a 0 ms delay fires on the next pass.</summary>
    public class EventSchedule
    {
        private readonly List<KeyValuePair<double, ScheduledEventDelegate>> _events = new List<KeyValuePair<double, ScheduledEventDelegate>>();
        private double _now;

        public void Schedule(int milliseconds, ScheduledEventDelegate callback)
        {
            _events.Add(new KeyValuePair<double, ScheduledEventDelegate>(_now + milliseconds, callback));
        }

        internal void Advance(double milliseconds)
        {
            _now += milliseconds;
            List<KeyValuePair<double, ScheduledEventDelegate>> due = _events.FindAll(e => e.Key <= _now);
            _events.RemoveAll(e => e.Key <= _now);
            due.Sort((a, b) => a.Key.CompareTo(b.Key));
            foreach (KeyValuePair<double, ScheduledEventDelegate> e in due)
                e.Value(this, new ScheduledEventArguments());
        }
    }

    public class ProcessList
    {
        private readonly List<KeyValuePair<TorqueObject, ITickObject>> _callbacks = new List<KeyValuePair<TorqueObject, ITickObject>>();
        private double _pendingMS;

        public static ProcessList Instance { get; internal set; } = new ProcessList();

        /// <summary>0: one tick a frame; else one tick per this many ms of real time.</summary>
        public int TickMS { get; set; } = 16;

        /// <summary>
        /// This flag is stored but never read, so InterpolateTick is never called. Torque X, when
        /// the flag is set, interpolates ticked objects between ticks.
        /// </summary>
        public bool UseInterpolation { get; set; }

        public void AddTickCallback(TorqueObject owner, ITickObject tickObject)
        {
            _callbacks.Add(new KeyValuePair<TorqueObject, ITickObject>(owner, tickObject));
        }

        /// <summary>Ticks paced by real time, each with its real time times the scale (0 while frozen).</summary>
        internal void Advance(double realMS, float scale)
        {
            if (TickMS <= 0)
            {
                _Tick((float)(realMS / 1000 * scale));
                return;
            }
            for (_pendingMS += realMS; _pendingMS >= TickMS; _pendingMS -= TickMS)
                _Tick(TickMS / 1000f * scale);
        }

        private void _Tick(float dt)
        {
            _callbacks.RemoveAll(c => !c.Key.IsRegistered);
            foreach (KeyValuePair<TorqueObject, ITickObject> c in _callbacks.ToArray())
                if (c.Key.IsRegistered)
                    c.Value.ProcessTick(PlayerManager.Instance._MoveOf(c.Key), dt);
            T2DSceneObject._Step(dt);
        }
    }

    public class Player
    {
        public TorqueObject ControlObject { get; set; }

        /// <summary>The player's map; setting it replaces the old one. Its moves feed Move.</summary>
        public InputMap InputMap { get; set; } = new InputMap();

        internal Move Move { get; } = new Move();
    }

    public class PlayerManager
    {
        private readonly Player[] _players = { new Player(), new Player(), new Player(), new Player() };

        public static PlayerManager Instance { get; internal set; } = new PlayerManager();

        public Player GetPlayer(int index) { return _players[index]; }

        internal Player[] Players { get { return _players; } }

        internal Move _MoveOf(TorqueObject obj)
        {
            foreach (Player player in _players)
                if (player.ControlObject == obj)
                    return player.Move;
            return null;
        }
    }

    public enum MoveMapTypes
    {
        StickAnalogHorizontal, StickAnalogVertical, StickDigitalUp, StickDigitalLeft, StickDigitalDown, StickDigitalRight
    }

    public class XGamePadDevice
    {
        public enum GamePadObjects
        {
            Up = 1, Down = 2, Left = 4, Right = 8, Start = 16, Back = 32, LeftShoulder = 256, RightShoulder = 512,
            A = 1024, B = 2048, X = 4096, Y = 8192, LeftThumbX = 16384, LeftThumbY = 32768,
            RightThumbX = 1048576, RightThumbY = 2097152
        }
    }

    /// <summary>Bindings from a device's objects to commands (make on press, break on release) and moves.</summary>
    public class InputMap
    {
        public delegate void MakeDelegate();

        public delegate void BreakDelegate();

        private readonly Dictionary<long, KeyValuePair<MakeDelegate, BreakDelegate>> _commands = new Dictionary<long, KeyValuePair<MakeDelegate, BreakDelegate>>();
        private readonly Dictionary<long, KeyValuePair<MoveMapTypes, int>> _moves = new Dictionary<long, KeyValuePair<MoveMapTypes, int>>();

        /// <summary>The device of the last event a map handled.</summary>
        public static int DeviceNumber { get; private set; }

        public void BindCommand(int device, int objectId, MakeDelegate makeDelegate, BreakDelegate breakDelegate)
        {
            if (device >= 0 && device <= InputManager.KeyboardDevice)
                _commands[_Key(device, objectId)] = new KeyValuePair<MakeDelegate, BreakDelegate>(makeDelegate, breakDelegate);
        }

        public void BindMove(int device, int objectId, MoveMapTypes moveType, float index)
        {
            if (device >= 0 && device <= InputManager.KeyboardDevice)
                _moves[_Key(device, objectId)] = new KeyValuePair<MoveMapTypes, int>(moveType, (int)index);
        }

        internal void _Process(int device, int objectId, float value, Move move)
        {
            KeyValuePair<MoveMapTypes, int> bound;
            if (move != null && _moves.TryGetValue(_Key(device, objectId), out bound))
            {
                DeviceNumber = device;
                bool pressed = value != 0;
                switch (bound.Key)
                {
                    case MoveMapTypes.StickAnalogHorizontal: move.Sticks[bound.Value].X = value; break;
                    case MoveMapTypes.StickAnalogVertical: move.Sticks[bound.Value].Y = value; break;
                    case MoveMapTypes.StickDigitalUp: move.Sticks[bound.Value].Y = pressed ? 1 : 0; break;
                    case MoveMapTypes.StickDigitalDown: move.Sticks[bound.Value].Y = pressed ? -1 : 0; break;
                    case MoveMapTypes.StickDigitalLeft: move.Sticks[bound.Value].X = pressed ? -1 : 0; break;
                    case MoveMapTypes.StickDigitalRight: move.Sticks[bound.Value].X = pressed ? 1 : 0; break;
                }
            }
            KeyValuePair<MakeDelegate, BreakDelegate> command;
            if (_commands.TryGetValue(_Key(device, objectId), out command))
            {
                DeviceNumber = device;
                if (value != 0 && command.Key != null)
                    command.Key();
                else if (value == 0 && command.Value != null)
                    command.Value();
            }
        }

        private static long _Key(int device, int objectId) { return ((long)device << 32) | (uint)objectId; }
    }

    /// <summary>
    /// Devices: gamepads 0-3 and the keyboard (4), all fed by lines typed on the console. A line
    /// is one press and release (the release comes on the next frame), or a stick position.
    /// </summary>
    public class InputManager
    {
        internal const int KeyboardDevice = 4;

        private static readonly ConcurrentQueue<string> _lines = new ConcurrentQueue<string>();
        private readonly ConcurrentQueue<float[]> _events = new ConcurrentQueue<float[]>();
        private readonly List<float[]> _releases = new List<float[]>();
        private readonly Dictionary<int, Vector2> _vibration = new Dictionary<int, Vector2>();

        public static InputManager Instance { get; internal set; } = new InputManager();

        public int FindDevice(string name)
        {
            if (name == "keyboard")
                return KeyboardDevice;
            for (int pad = 0; pad < 4; pad++)
                if (name == "gamepad" + pad)
                    return pad;
            return -1;
        }

        public void SetVibration(int device, float leftMotor, float rightMotor)
        {
            // The motor values are only stored for GetVibration. Unlike Torque X, which passes
            // them to the gamepad's motors, nothing vibrates here.
            _vibration[device] = new Vector2(leftMotor, rightMotor);
        }

        /// <summary>The motor values last set for a device (left in X, right in Y).</summary>
        public Vector2 GetVibration(int device)
        {
            Vector2 motors;
            return _vibration.TryGetValue(device, out motors) ? motors : Vector2.Zero;
        }

        /// <summary>Queues one event for the next frame: 1 presses a button, 0 releases it; an axis takes its value.</summary>
        public void PostEvent(int device, int objectId, float value)
        {
            _events.Enqueue(new float[] { device, objectId, value });
        }

        /// <summary>Queues a console line, as the reader thread does.</summary>
        public static void QueueLine(string line)
        {
            _lines.Enqueue(line);
        }

        internal static void StartConsoleReader()
        {
            Thread reader = new Thread(() =>
            {
                string line;
                while ((line = Console.ReadLine()) != null)
                    QueueLine(line);
            });
            reader.IsBackground = true;
            reader.Start();
        }

        internal void _Dispatch()
        {
            List<float[]> events = new List<float[]>(_releases);
            _releases.Clear();
            string line;
            while (_lines.TryDequeue(out line))
                _ParseLine(line.Trim(), events);
            float[] e;
            while (_events.TryDequeue(out e))
                events.Add(e);
            foreach (float[] ev in events)
                _Route((int)ev[0], (int)ev[1], ev[2]);
        }

        private void _ParseLine(string line, List<float[]> events)
        {
            if (line.Length == 0)
                return;
            string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            Keys key;
            XGamePadDevice.GamePadObjects button;
            int pad;
            float x, y;
            if (words.Length == 1 && Enum.TryParse(words[0], true, out key) && Enum.IsDefined(typeof(Keys), key))
            {
                _Press(KeyboardDevice, (int)key, events);
            }
            else if (words.Length >= 2 && words[0].StartsWith("pad", StringComparison.OrdinalIgnoreCase)
                && int.TryParse(words[0].Substring(3), out pad) && pad >= 0 && pad < 4)
            {
                string name = words[1].ToLowerInvariant();
                if (words.Length == 4 && (name == "leftthumb" || name == "rightthumb")
                    && float.TryParse(words[2], NumberStyles.Float, CultureInfo.InvariantCulture, out x)
                    && float.TryParse(words[3], NumberStyles.Float, CultureInfo.InvariantCulture, out y))
                {
                    bool left = name == "leftthumb";
                    events.Add(new float[] { pad, (float)(left ? XGamePadDevice.GamePadObjects.LeftThumbX : XGamePadDevice.GamePadObjects.RightThumbX), x });
                    events.Add(new float[] { pad, (float)(left ? XGamePadDevice.GamePadObjects.LeftThumbY : XGamePadDevice.GamePadObjects.RightThumbY), y });
                    return;
                }
                if (words.Length == 2 && Enum.TryParse(words[1], true, out button) && Enum.IsDefined(typeof(XGamePadDevice.GamePadObjects), button)
                    && !name.Contains("thumb"))
                {
                    _Press(pad, (int)button, events);
                    return;
                }
                _Unknown(line);
            }
            else
            {
                _Unknown(line);
            }
        }

        private void _Press(int device, int objectId, List<float[]> events)
        {
            events.Add(new float[] { device, objectId, 1 });
            _releases.Add(new float[] { device, objectId, 0 });
        }

        private static void _Unknown(string line)
        {
            Console.WriteLine("Unknown input '" + line + "': type a key (Enter, Up, Down, Escape, A), 'pad0 Start', 'pad0 A' or 'pad0 LeftThumb 0 1'");
        }

        // The canvas content's own map first, then the players' maps.
        private void _Route(int device, int objectId, float value)
        {
            GUICanvas canvas = GUICanvas.Instance;
            InputMap screenMap = canvas.ContentControl == null ? null : canvas.ContentControl.InputMap;
            Player[] players = PlayerManager.Instance.Players;
            InputMap[] playerMaps = Array.ConvertAll(players, p => p.InputMap);
            if (screenMap != null)
                screenMap._Process(device, objectId, value, null);
            for (int i = 0; i < players.Length; i++)
                if (playerMaps[i] != null)
                    playerMaps[i]._Process(device, objectId, value, players[i].Move);
        }
    }
}
