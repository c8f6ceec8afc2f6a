// Stand-in for XNA's XACT audio and its Xbox LIVE gamer services: no sound is made, nobody signs in, nothing is bought.
using System;
using System.Collections.Generic;

namespace Microsoft.Xna.Framework.Audio
{
    public enum AudioStopOptions { AsAuthored, Immediate }

    public class WaveBank { }

    public class SoundBank { }

    public class AudioCategory { }

    public class AudioEngine
    {
        public AudioCategory GetCategory(string name) { return new AudioCategory(); }
    }

    /// <summary>
    /// A playing sound. As XACT reports it, IsPlaying stays true from the start until Stop, also
    /// while paused.
    /// </summary>
    public class Cue
    {
        internal Cue(string name) { Name = name; IsPlaying = true; }

        public string Name { get; private set; }

        public bool IsPlaying { get; private set; }

        public bool IsPaused { get; private set; }

        public void Pause() { IsPaused = IsPlaying; }

        public void Resume() { IsPaused = false; }

        public void Stop(AudioStopOptions options)
        {
            IsPlaying = false;
            IsPaused = false;
        }
    }
}

namespace Microsoft.Xna.Framework.GamerServices
{
    public class GamerServicesComponent : GameComponent
    {
        public GamerServicesComponent(Game game) : base(game) { }
    }

    /// <summary>
    /// The LIVE guide. There is no service here: the game is a trial unless a test marks it
    /// bought, and the marketplace and sign-in only say what was asked.
    /// </summary>
    public static class Guide
    {
        private static bool _bought;

        public static bool SimulateTrialMode { get; set; }

        public static bool IsTrialMode { get { return !(_bought && !SimulateTrialMode); } }

        /// <summary>For tests only: nothing in the program, the example or a setting calls it.</summary>
        public static void MarkGameBought() { _bought = true; }

        public static void ShowMarketplace(PlayerIndex player)
        {
            Console.WriteLine("Guide: marketplace asked for player " + player + " (no LIVE service here, nothing bought)");
        }

        public static void ShowSignIn(int paneCount, bool onlineOnly)
        {
            Console.WriteLine("Guide: sign-in asked for (" + paneCount + " pane, online only: " + onlineOnly + "); no LIVE service here");
        }

        internal static void _Reset()
        {
            _bought = false;
            SimulateTrialMode = false;
            Gamer.SignedInGamers = new SignedInGamerCollection();
        }
    }

    public abstract class Gamer
    {
        public static SignedInGamerCollection SignedInGamers { get; internal set; } = new SignedInGamerCollection();
    }

    public class GamerPrivileges
    {
        public bool AllowPurchaseContent { get; internal set; }
    }

    public class SignedInGamer : Gamer
    {
        public bool IsSignedInToLive { get; internal set; }

        public GamerPrivileges Privileges { get; } = new GamerPrivileges();
    }

    /// <summary>Nobody is signed in unless a test signs a gamer in.</summary>
    public class SignedInGamerCollection
    {
        private readonly Dictionary<PlayerIndex, SignedInGamer> _gamers = new Dictionary<PlayerIndex, SignedInGamer>();

        public SignedInGamer this[PlayerIndex player]
        {
            get { SignedInGamer gamer; return _gamers.TryGetValue(player, out gamer) ? gamer : null; }
        }

        /// <summary>For tests only.</summary>
        public void SignIn(PlayerIndex player, bool isSignedInToLive, bool allowPurchaseContent)
        {
            SignedInGamer gamer = new SignedInGamer();
            gamer.IsSignedInToLive = isSignedInToLive;
            gamer.Privileges.AllowPurchaseContent = allowPurchaseContent;
            _gamers[player] = gamer;
        }
    }
}
