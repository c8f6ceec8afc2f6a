// Stand-in for the XNA Framework 3.x (Microsoft.Xna.Framework): math types and the game loop, with no window or device.
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Threading;

namespace Microsoft.Xna.Framework
{
    /// <summary>
    /// Imitates the XNA math types and game loop with no window or device. RunOneFrame initializes
    /// once, first the components and then BeginRun, and then calls Update, whose base passes the
    /// GameTime to each GameComponent. Run paces such frames with a stopwatch until Exit sets
    /// ExitRequested.
    /// </summary>
    public struct Vector2 : IEquatable<Vector2>
    {
        public float X;
        public float Y;

        public Vector2(float x, float y) { X = x; Y = y; }

        public static Vector2 Zero { get { return new Vector2(0, 0); } }

        public float Length() { return (float)Math.Sqrt(X * X + Y * Y); }

        public static Vector2 operator +(Vector2 a, Vector2 b) { return new Vector2(a.X + b.X, a.Y + b.Y); }
        public static Vector2 operator -(Vector2 a, Vector2 b) { return new Vector2(a.X - b.X, a.Y - b.Y); }
        public static Vector2 operator -(Vector2 a) { return new Vector2(-a.X, -a.Y); }
        public static Vector2 operator *(Vector2 a, float s) { return new Vector2(a.X * s, a.Y * s); }
        public static Vector2 operator *(float s, Vector2 a) { return new Vector2(a.X * s, a.Y * s); }
        public static Vector2 operator /(Vector2 a, float s) { return new Vector2(a.X / s, a.Y / s); }
        public static bool operator ==(Vector2 a, Vector2 b) { return a.X == b.X && a.Y == b.Y; }
        public static bool operator !=(Vector2 a, Vector2 b) { return !(a == b); }

        public bool Equals(Vector2 other) { return this == other; }
        public override bool Equals(object obj) { return obj is Vector2 && this == (Vector2)obj; }
        public override int GetHashCode() { return X.GetHashCode() ^ (Y.GetHashCode() * 397); }
        public override string ToString() { return "{X:" + X + " Y:" + Y + "}"; }
    }

    public struct Vector3
    {
        public static Vector3 Zero { get { return new Vector3(); } }
    }

    public struct Color
    {
        public byte R;
        public byte G;
        public byte B;

        public Color(int r, int g, int b) { R = (byte)r; G = (byte)g; B = (byte)b; }

        public static Color Black { get { return new Color(0, 0, 0); } }
        public static Color White { get { return new Color(255, 255, 255); } }
        public static Color Red { get { return new Color(255, 0, 0); } }
        public static Color DarkRed { get { return new Color(139, 0, 0); } }
        public static Color Orange { get { return new Color(255, 165, 0); } }
    }

    public static class MathHelper
    {
        public static float Max(float a, float b) { return Math.Max(a, b); }
    }

    public enum PlayerIndex { One, Two, Three, Four }

    public class GameTime
    {
        public GameTime(TimeSpan elapsedRealTime) { ElapsedRealTime = elapsedRealTime; }

        /// <summary>Real (unscaled) time of the last frame.</summary>
        public TimeSpan ElapsedRealTime { get; private set; }
    }

    public interface IGameComponent
    {
        void Initialize();
    }

    public class GameComponent : IGameComponent
    {
        public GameComponent(Game game) { Game = game; }

        public Game Game { get; private set; }

        public virtual void Initialize() { }

        public virtual void Update(GameTime gameTime) { }
    }

    public class GameComponentCollection : Collection<IGameComponent>
    {
    }

    /// <summary>
    /// The game loop. Run paces frames by real time until Exit; RunOneFrame starts the game on
    /// its first call (Initialize, then BeginRun) and runs one frame of the given length at once.
    /// </summary>
    public class Game
    {
        private bool _started;

        public GameComponentCollection Components { get; } = new GameComponentCollection();

        public bool IsFixedTimeStep { get; set; } = true;

        /// <summary>
        /// XNA's default target is one sixtieth of a second, but this stub uses a flat 16 ms.
        /// </summary>
        public TimeSpan TargetElapsedTime { get; set; } = TimeSpan.FromMilliseconds(16);

        /// <summary>Set by Exit: the loop stops after the current frame.</summary>
        public bool ExitRequested { get; private set; }

        public virtual void Run()
        {
            Stopwatch clock = Stopwatch.StartNew();
            TimeSpan last = clock.Elapsed;
            while (!ExitRequested)
            {
                TimeSpan wait = last + TargetElapsedTime - clock.Elapsed;
                if (wait > TimeSpan.Zero)
                    Thread.Sleep(wait);
                TimeSpan now = clock.Elapsed;
                // Unlike XNA, which may run several fixed-step Updates to catch up and also calls
                // Draw, this stub runs exactly one Update per pass and never draws.
                RunOneFrame(IsFixedTimeStep ? TargetElapsedTime : now - last);
                last = now;
            }
        }

        public void RunOneFrame()
        {
            RunOneFrame(TargetElapsedTime);
        }

        public void RunOneFrame(TimeSpan elapsed)
        {
            if (!_started)
            {
                _started = true;
                Initialize();
                BeginRun();
            }
            Update(new GameTime(elapsed));
        }

        public void Exit()
        {
            ExitRequested = true;
        }

        protected virtual void Initialize()
        {
            foreach (IGameComponent component in Components)
                component.Initialize();
        }

        protected virtual void BeginRun() { }

        protected virtual void Update(GameTime gameTime)
        {
            foreach (IGameComponent component in Components)
                (component as GameComponent)?.Update(gameTime);
        }
    }
}

namespace Microsoft.Xna.Framework.Input
{
    public enum Keys
    {
        Enter = 13, Escape = 27, Space = 32, Left = 37, Up = 38, Right = 39, Down = 40,
        A = 65, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z
    }
}

namespace Microsoft.Xna.Framework.Graphics
{
    internal static class NamespaceHolder { }
}

namespace Microsoft.Xna.Framework.Content
{
    internal static class NamespaceHolder { }
}

namespace Microsoft.Xna.Framework.Storage
{
    internal static class NamespaceHolder { }
}

namespace Microsoft.Xna.Framework.Media
{
    internal static class NamespaceHolder { }
}
