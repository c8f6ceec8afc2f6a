/*
 * Drives a player-controlled ship in a Torque X 2D scene and runs the level timeline, music and
 * pause flow around it. On registration it binds gamepad and keyboard input to movement, firing
 * and pausing, and starts the music cue for each level that LevelID marks as loaded. On each tick,
 * ProcessTick turns stick input into velocity and advances the shared LevelID.TimeLineTime clock
 * from real elapsed time. It also fires each level's timed GuiPlay events as the clock crosses
 * them, applies stop-music requests, and spawns projectiles while fire is held. The pause methods
 * toggle the engine time scale and overlay visibility and set flags that ProcessTick reads.
 * Pressing Back while paused then makes ProcessTick call a static _doneHere method, which resets
 * game state and shows the main menu.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;

using GarageGames.Torque.Core;
using GarageGames.Torque.Sim;
using GarageGames.Torque.T2D;
using GarageGames.Torque.XNA;
using GarageGames.Torque.GUI;
namespace StarterGame2D
{
    /// <summary>
    /// Allows a scene object to respond to input control.
    /// </summary>
    [TorqueXmlSchemaType]
    public class in_ShooterControls : TorqueComponent, ITickObject, IGUIScreen
    {
        #region Class Globals

        /// <summary>
        /// Owner cached by _OnRegister after the type check there; ProcessTick and _fire use it
        /// without a null check, so they depend on registration having succeeded before the first
        /// tick.
        /// </summary>
        private T2DSceneObject _sceneObject;
        /// <summary>
        /// Controller index taken from Game.Instance.Player1ControllerIndex; it selects the
        /// PlayerManager player and forms the device name "gamepad" + index, so index 0 looks up
        /// "gamepad0".
        /// </summary>
        private int _player;
        private int _playerScore;
        /// <summary>
        /// The four movement keys and the fire key are read once in _OnRegister; changing them
        /// afterwards does not rebind the input map already built.
        /// </summary>
        private Keys _kbControlForward;
        private Keys _kbControlLeft;
        private Keys _kbControlBack;
        private Keys _kbControlRight;
        private Keys _kbControlFire;
        /// <summary>
        /// Multiplier from stick deflection straight to velocity; ProcessTick assigns the product
        /// each tick rather than adding it, so it acts as a top speed, not a rate of change.
        /// </summary>
        private float _acceleration;
        private float time;
        /// <summary>
        /// Template object cloned by _fire for every shot; while it is null, firing does nothing.
        /// </summary>
        private T2DSceneObject _projectile;
        /// <summary>
        /// Looked up by the name "Camera" at registration and touched only when _attachCamera is
        /// true.
        /// </summary>
        private T2DSceneCamera _mainCamera;
        /// <summary>
        /// Seconds of accumulated tick time that must pass before the next shot; an interval, not a
        /// count of shots per second.
        /// </summary>
        private float _fireRate;
        private float _projectileSpeed;
        /// <summary>
        /// Accumulates dt while fire is held; compared against _fireRate and reset to zero after
        /// each shot.
        /// </summary>
        private float _currentTime;
        private bool _shoots;
        /// <summary>
        /// True from a fire press until its release, as set by _fireDown and _fireUp.
        /// </summary>
        private bool _enabled;
        private bool _attachCamera;

        /// <summary>
        /// Static so the static _doneHere methods and every instance's ProcessTick reach the same
        /// cue; each holds what PlaySound returned in _OnRegister for that level.
        /// </summary>
        public static Cue locusIsPlaying;
        public static Cue cordonIsPlaying;
        public static Cue gyreIsPlaying;
        public static Cue coronaIsPlaying;

        // Keeps track of when you pause via bool
        private bool _isPaused = false;
        /// <summary>
        /// Set by all four pause methods, not only PauseLocus, because ProcessTick tests this one
        /// flag before advancing the shared timeline.
        /// </summary>
        private bool locusPaused = false;
        /// <summary>
        /// Each *PausedBack flag is set by its Back handler only while the matching level is
        /// paused; ProcessTick needs both flags true before it calls that level's _doneHere method.
        /// </summary>
        private bool locusPausedBack = false;
        private bool cordonPaused = false;
        private bool cordonPausedBack = false;
        private bool gyrePaused = false;
        private bool gyrePausedBack = false;
        private bool coronaPaused = false;
        private bool coronaPausedBack = false;

        private float _padRumble = 0.05f;
        
        #endregion

        // A convenience property for accessing the owner as a T2DSceneObject.
        public T2DSceneObject SceneObject
        {
            // Uses an as-cast, so it returns null instead of throwing when the owner is not a
            // T2DSceneObject; _OnRegister checks the owner type before relying on it.
            get { return Owner as T2DSceneObject; }
        }

        #region Public Properties

        [TorqueXmlSchemaType(DefaultValue = "W")]
        public Keys Forward
        {
            get { return _kbControlForward; }
            set { _kbControlForward = value; }
        }

        [TorqueXmlSchemaType(DefaultValue = "A")]
        public Keys Left
        {
            get { return _kbControlLeft; }
            set { _kbControlLeft = value; }
        }

        [TorqueXmlSchemaType(DefaultValue = "S")]
        public Keys Back
        {
            get { return _kbControlBack; }
            set { _kbControlBack = value; }
        }

        [TorqueXmlSchemaType(DefaultValue = "D")]
        public Keys Right
        {
            get { return _kbControlRight; }
            set { _kbControlRight = value; }
        }

        /// <summary>
        /// With the default of 20, a full stick deflection of 1 on one axis gives a speed of 20 on
        /// that axis, and a half deflection gives 10.
        /// </summary>
        [TorqueXmlSchemaType(DefaultValue = "20")]
        public float Acceleration
        {
            get { return this._acceleration; }
            set { this._acceleration = value; }
        }

        /// <summary>
        /// When false, ProcessTick skips the fire timer altogether, so holding the fire key or A
        /// has no effect.
        /// </summary>
        [TorqueXmlSchemaType(DefaultValue = "true")]
        public bool Shoots
        {
            get { return this._shoots; }
            set { this._shoots = value; }
        }

        /// <summary>
        /// Has no schema default, so it stays null unless assigned; in that case _fire returns
        /// without spawning anything.
        /// </summary>
        public T2DSceneObject Projectile
        {
            get { return _projectile; }
            set { _projectile = value; }
        }

        /// <summary>
        /// With the default of 2, held fire shoots once right away and then again each time more
        /// than 2 of accumulated dt has passed since the last shot.
        /// </summary>
        [TorqueXmlSchemaType(DefaultValue = "2")]
        public float FireRate
        {
            get { return _fireRate; }
            set { _fireRate = value; }
        }

        /// <summary>
        /// Scales the unit direction from the ship's rotation, so the default 120 gives a
        /// projectile speed of 120 whatever way the ship faces.
        /// </summary>
        [TorqueXmlSchemaType(DefaultValue = "120")]
        public float ProjectileSpeed
        {
            get { return _projectileSpeed; }
            set { _projectileSpeed = value; }
        }

        /// <summary>
        /// Applies to the keyboard only; on a gamepad, fire is always bound to the A button in
        /// _OnRegister.
        /// </summary>
        [TorqueXmlSchemaType(DefaultValue = "Space")]
        public Keys FireKey
        {
            get { return _kbControlFire; }
            set { _kbControlFire = value; }
        }

        /// <summary>
        /// When true, ProcessTick moves the camera to the ship's position on every tick that has
        /// input.
        /// </summary>
        [TorqueXmlSchemaType(DefaultValue = "false")]
        public bool AttachCamera
        {
            get { return _attachCamera; }
            set { _attachCamera = value; }
        }

        #endregion

        #region Torque Functions
        /// <summary>
        /// Called by the process list once _OnRegister has added the tick callback. Its steps run
        /// in a fixed order: movement, advancing the timeline, the timed events, stop-sound
        /// requests, the quit check, then firing.
        /// </summary>
        public virtual void ProcessTick(Move move, float dt)
        {
            // only if we recieved input
            if (move != null)
            {
				// Velocity is overwritten, not accumulated, so a centred stick stops the ship at
				// once. Y is negated: a stick of (0.5, 1) with acceleration 20 gives a velocity of
				// (10, -20).
				_sceneObject.Physics.Velocity = new Vector2(move.Sticks[0].X, -move.Sticks[0].Y) * _acceleration;


                // Runs only inside the move check, so the camera follows the ship only on ticks
                // that deliver input.
                if (_attachCamera) _mainCamera.SetPosition(_sceneObject.Position, true);
            }

            // The timeline is advanced from real elapsed time, so setting GameTimeScale to 0 does
            // not stop it. This flag is what freezes it, and every level's pause method sets it
            // for that reason. The time before this tick's step is kept for the events below.
            float previousTime = LevelID.TimeLineTime;
            // While locusPaused is set, TimeLineTime stays put, previousTime equals the current
            // time, and no crossing test below can pass.
            if (!locusPaused)
            {

                LocusGameTime();
            }
  
            
                // Each event is called once, on the tick that takes the clock past its second.
                // Checks are made in ascending order, so on any tick earlier events run before
                // later ones.
                if (LevelID.TimeLineTime >= 0 && LevelID.LocusIsPaused == false)
                {
                    if (previousTime < 5.1 && LevelID.TimeLineTime >= 5.1) GuiPlay.FiveSeconds(null, null);
                    if (previousTime < 5.1 && LevelID.TimeLineTime >= 5.1) GuiPlay.TenSeconds(null, null);
                    // Worked crossing: previousTime 9.99 and a new time of 10.11 pass this test
                    // once. On the next tick previousTime is 10.11, which fails "previousTime <
                    // 10.1", so the event does not repeat.
                    if (previousTime < 10.1 && LevelID.TimeLineTime >= 10.1) GuiPlay.FifteenSeconds(null, null);
                    if (previousTime < 15.1 && LevelID.TimeLineTime >= 15.1) GuiPlay.TwentySeconds(null, null);
                    if (previousTime < 20.1 && LevelID.TimeLineTime >= 20.1) GuiPlay.TwentyFiveSeconds(null, null);
                    if (previousTime < 25.1 && LevelID.TimeLineTime >= 25.1) GuiPlay.ThirtySeconds(null, null);
                    if (previousTime < 30.1 && LevelID.TimeLineTime >= 30.1) GuiPlay.ThirtyFiveSeconds(null, null);
                    if (previousTime < 35.1 && LevelID.TimeLineTime >= 35.1) GuiPlay.FourtySeconds(null, null);
                    if (previousTime < 40.1 && LevelID.TimeLineTime >= 40.1) GuiPlay.FourtyFiveSeconds(null, null);
                    if (previousTime < 45.1 && LevelID.TimeLineTime >= 45.1) GuiPlay.FiftySeconds(null, null);
                    if (previousTime < 50.1 && LevelID.TimeLineTime >= 50.1) GuiPlay.FiftyFiveSeconds(null, null);
                    if (previousTime < 55.1 && LevelID.TimeLineTime >= 55.1) GuiPlay.SixtySeconds(null, null);
                    if (previousTime < 60.1 && LevelID.TimeLineTime >= 60.1) GuiPlay.SixtyFiveSeconds(null, null);
                    if (previousTime < 65.1 && LevelID.TimeLineTime >= 65.1) GuiPlay.SeventySeconds(null, null);
                    if (previousTime < 70.1 && LevelID.TimeLineTime >= 70.1) GuiPlay.SeventyFiveSeconds(null, null);
                    if (previousTime < 75.1 && LevelID.TimeLineTime >= 75.1) GuiPlay.EightySeconds(null, null);
                    if (previousTime < 80.1 && LevelID.TimeLineTime >= 80.1) GuiPlay.EightyFiveSeconds(null, null);
                    if (previousTime < 85.1 && LevelID.TimeLineTime >= 85.1) GuiPlay.NinetySeconds(null, null);
                    if (previousTime < 90.1 && LevelID.TimeLineTime >= 90.1) GuiPlay.NinetyFiveSeconds(null, null);
                    if (previousTime < 95.1 && LevelID.TimeLineTime >= 95.1) GuiPlay.OneHundredSeconds(null, null);
                    if (previousTime < 100.1 && LevelID.TimeLineTime >= 100.1) GuiPlay.OneHundredFiveSeconds(null, null);
                    if (previousTime < 105.1 && LevelID.TimeLineTime >= 105.1) GuiPlay.OneTenSeconds(null, null);
                    if (previousTime < 110.1 && LevelID.TimeLineTime >= 110.1) GuiPlay.OneFifteenSeconds(null, null);
                    if (previousTime < 115.1 && LevelID.TimeLineTime >= 115.1) GuiPlay.OneTwentySeconds(null, null);
                    if (previousTime < 120.1 && LevelID.TimeLineTime >= 120.1) GuiPlay.OneTwentyFiveSeconds(null, null);
                    if (previousTime < 125.1 && LevelID.TimeLineTime >= 125.1) GuiPlay.OneThritySeconds(null, null);
                    if (previousTime < 130.1 && LevelID.TimeLineTime >= 130.1) GuiPlay.OneThrityFiveSeconds(null, null);
                    if (previousTime < 135.1 && LevelID.TimeLineTime >= 135.1) GuiPlay.OneFourtySeconds(null, null);
                    if (previousTime < 140.1 && LevelID.TimeLineTime >= 140.1) GuiPlay.OneFourtyFiveSeconds(null, null);
                    if (previousTime < 145.1 && LevelID.TimeLineTime >= 145.1) GuiPlay.OneFiftySeconds(null, null);
                    if (previousTime < 150.1 && LevelID.TimeLineTime >= 150.1) GuiPlay.OneFiftyFiveSeconds(null, null);
                    if (previousTime < 155.1 && LevelID.TimeLineTime >= 155.1) GuiPlay.OneSixtySeconds(null, null);
                    if (previousTime < 160.1 && LevelID.TimeLineTime >= 160.1) GuiPlay.OneSixtyFiveSeconds(null, null);
                    if (previousTime < 165.1 && LevelID.TimeLineTime >= 165.1) GuiPlay.OneSevetySeconds(null, null);
                    if (previousTime < 170.1 && LevelID.TimeLineTime >= 170.1) GuiPlay.OneSevetyFiveSeconds(null, null);
                    if (previousTime < 175.1 && LevelID.TimeLineTime >= 175.1) GuiPlay.OneEightySeconds(null, null);
                    if (previousTime < 180.1 && LevelID.TimeLineTime >= 180.1) GuiPlay.OneEightyFiveSeconds(null, null);
                    if (previousTime < 185.1 && LevelID.TimeLineTime >= 185.1) GuiPlay.OneNinetySeconds(null, null);
                    if (previousTime < 190.1 && LevelID.TimeLineTime >= 190.1) GuiPlay.OneNinetyFiveSeconds(null, null);
                    if (previousTime < 195.1 && LevelID.TimeLineTime >= 195.1) GuiPlay.TwoHundredSeconds(null, null);
                    if (previousTime < 200.1 && LevelID.TimeLineTime >= 200.1) GuiPlay.TwoHundredFiveSeconds(null, null);
                    if (previousTime < 205.1 && LevelID.TimeLineTime >= 205.1) GuiPlay.TwoTenSeconds(null, null);
                    if (previousTime < 210.1 && LevelID.TimeLineTime >= 210.1) GuiPlay.TwoFifteenSeconds(null, null);
                    if (previousTime < 215.1 && LevelID.TimeLineTime >= 215.1) GuiPlay.TwoTwentySeconds(null, null);
                    if (previousTime < 220.1 && LevelID.TimeLineTime >= 220.1) GuiPlay.TwoTwentyFiveSeconds(null, null);
                    if (previousTime < 225.1 && LevelID.TimeLineTime >= 225.1) GuiPlay.TwoThritySeconds(null, null);
                    if (previousTime < 230.1 && LevelID.TimeLineTime >= 230.1) GuiPlay.TwoThrityFiveSeconds(null, null);
                    if (previousTime < 235.1 && LevelID.TimeLineTime >= 235.1) GuiPlay.TwoFourtySeconds(null, null);
                    if (previousTime < 240.1 && LevelID.TimeLineTime >= 240.1) GuiPlay.TwoFourtyFiveSeconds(null, null);
                    if (previousTime < 245.1 && LevelID.TimeLineTime >= 245.1) GuiPlay.TwoFiftySeconds(null, null);
                    if (previousTime < 250.1 && LevelID.TimeLineTime >= 250.1) GuiPlay.TwoFiftyFiveSeconds(null, null);
                    if (previousTime < 255.1 && LevelID.TimeLineTime >= 255.1) GuiPlay.TwoSixtySeconds(null, null);
                    if (previousTime < 260.1 && LevelID.TimeLineTime >= 260.1) GuiPlay.TwoSixtyFiveSeconds(null, null);
                    if (previousTime < 265.1 && LevelID.TimeLineTime >= 265.1) GuiPlay.TwoSevetySeconds(null, null);
                    if (previousTime < 270.1 && LevelID.TimeLineTime >= 270.1) GuiPlay.TwoSevetyFiveSeconds(null, null);
                    if (previousTime < 275.1 && LevelID.TimeLineTime >= 275.1) GuiPlay.TwoEightySeconds(null, null);
                    if (previousTime < 280.1 && LevelID.TimeLineTime >= 280.1) GuiPlay.TwoEightyFiveSeconds(null, null);
                    if (previousTime < 285.1 && LevelID.TimeLineTime >= 285.1) GuiPlay.TwoNinetySeconds(null, null);
                    if (previousTime < 295.1 && LevelID.TimeLineTime >= 295.1) GuiPlay.TwoNinetyFiveSeconds(null, null);
                    if (previousTime < 303.1 && LevelID.TimeLineTime >= 303.1) GuiPlay.ThreeHundredFiveSeconds(null, null);
                }
            // Reads the same TimeLineTime as the Locus block; this block is gated instead by
            // LevelID.CordonIsPaused, and its last event sits at 240.1.
            if (LevelID.TimeLineTime >= 0 && LevelID.CordonIsPaused == false)
            {
                if (previousTime < 5.1 && LevelID.TimeLineTime >= 5.1) GuiPlayLevel2.FiveSeconds(null, null);
                if (previousTime < 10.1 && LevelID.TimeLineTime >= 10.1) GuiPlayLevel2.TenSeconds(null, null);
                if (previousTime < 15.1 && LevelID.TimeLineTime >= 15.1) GuiPlayLevel2.FifteenSeconds(null, null);
                if (previousTime < 20.1 && LevelID.TimeLineTime >= 20.1) GuiPlayLevel2.TwentySeconds(null, null);
                if (previousTime < 25.1 && LevelID.TimeLineTime >= 25.1) GuiPlayLevel2.TwentyFiveSeconds(null, null);
                if (previousTime < 30.1 && LevelID.TimeLineTime >= 30.1) GuiPlayLevel2.ThirtySeconds(null, null);
                if (previousTime < 35.1 && LevelID.TimeLineTime >= 35.1) GuiPlayLevel2.ThirtyFiveSeconds(null, null);
                if (previousTime < 40.1 && LevelID.TimeLineTime >= 40.1) GuiPlayLevel2.FourtySeconds(null, null);
                if (previousTime < 45.1 && LevelID.TimeLineTime >= 45.1) GuiPlayLevel2.FourtyFiveSeconds(null, null);
                if (previousTime < 50.1 && LevelID.TimeLineTime >= 50.1) GuiPlayLevel2.FiftySeconds(null, null);
                if (previousTime < 55.1 && LevelID.TimeLineTime >= 55.1) GuiPlayLevel2.FiftyFiveSeconds(null, null);
                if (previousTime < 60.1 && LevelID.TimeLineTime >= 60.1) GuiPlayLevel2.SixtySeconds(null, null);
                if (previousTime < 65.1 && LevelID.TimeLineTime >= 65.1) GuiPlayLevel2.SixtyFiveSeconds(null, null);
                if (previousTime < 70.1 && LevelID.TimeLineTime >= 70.1) GuiPlayLevel2.SeventySeconds(null, null);
                if (previousTime < 75.1 && LevelID.TimeLineTime >= 75.1) GuiPlayLevel2.SeventyFiveSeconds(null, null);
                if (previousTime < 80.1 && LevelID.TimeLineTime >= 80.1) GuiPlayLevel2.EightySeconds(null, null);
                if (previousTime < 85.1 && LevelID.TimeLineTime >= 85.1) GuiPlayLevel2.EightyFiveSeconds(null, null);
                if (previousTime < 90.1 && LevelID.TimeLineTime >= 90.1) GuiPlayLevel2.NinetySeconds(null, null);
                if (previousTime < 95.1 && LevelID.TimeLineTime >= 95.1) GuiPlayLevel2.NinetyFiveSeconds(null, null);
                if (previousTime < 100.1 && LevelID.TimeLineTime >= 100.1) GuiPlayLevel2.OneHundredSeconds(null, null);
                if (previousTime < 105.1 && LevelID.TimeLineTime >= 105.1) GuiPlayLevel2.OneHundredFiveSeconds(null, null);
                if (previousTime < 110.1 && LevelID.TimeLineTime >= 110.1) GuiPlayLevel2.OneTenSeconds(null, null);
                if (previousTime < 115.1 && LevelID.TimeLineTime >= 115.1) GuiPlayLevel2.OneFifteenSeconds(null, null);
                if (previousTime < 120.1 && LevelID.TimeLineTime >= 120.1) GuiPlayLevel2.OneTwentySeconds(null, null);
                if (previousTime < 125.1 && LevelID.TimeLineTime >= 125.1) GuiPlayLevel2.OneTwentyFiveSeconds(null, null);
                if (previousTime < 130.1 && LevelID.TimeLineTime >= 130.1) GuiPlayLevel2.OneThritySeconds(null, null);
                if (previousTime < 135.1 && LevelID.TimeLineTime >= 135.1) GuiPlayLevel2.OneThrityFiveSeconds(null, null);
                if (previousTime < 140.1 && LevelID.TimeLineTime >= 140.1) GuiPlayLevel2.OneFourtySeconds(null, null);
                if (previousTime < 145.1 && LevelID.TimeLineTime >= 145.1) GuiPlayLevel2.OneFourtyFiveSeconds(null, null);
                if (previousTime < 150.1 && LevelID.TimeLineTime >= 150.1) GuiPlayLevel2.OneFiftySeconds(null, null);
                if (previousTime < 155.1 && LevelID.TimeLineTime >= 155.1) GuiPlayLevel2.OneFiftyFiveSeconds(null, null);
                if (previousTime < 160.1 && LevelID.TimeLineTime >= 160.1) GuiPlayLevel2.OneSixtySeconds(null, null);
                if (previousTime < 165.1 && LevelID.TimeLineTime >= 165.1) GuiPlayLevel2.OneSixtyFiveSeconds(null, null);
                if (previousTime < 170.1 && LevelID.TimeLineTime >= 170.1) GuiPlayLevel2.OneSevetySeconds(null, null);
                if (previousTime < 175.1 && LevelID.TimeLineTime >= 175.1) GuiPlayLevel2.OneSevetyFiveSeconds(null, null);
                if (previousTime < 180.1 && LevelID.TimeLineTime >= 180.1) GuiPlayLevel2.OneEightySeconds(null, null);
                if (previousTime < 185.1 && LevelID.TimeLineTime >= 185.1) GuiPlayLevel2.OneEightyFiveSeconds(null, null);
                if (previousTime < 190.1 && LevelID.TimeLineTime >= 190.1) GuiPlayLevel2.OneNinetySeconds(null, null);
                if (previousTime < 195.1 && LevelID.TimeLineTime >= 195.1) GuiPlayLevel2.OneNinetyFiveSeconds(null, null);
                if (previousTime < 200.1 && LevelID.TimeLineTime >= 200.1) GuiPlayLevel2.TwoHundredSeconds(null, null);
                if (previousTime < 205.1 && LevelID.TimeLineTime >= 205.1) GuiPlayLevel2.TwoHundredFiveSeconds(null, null);
                if (previousTime < 210.1 && LevelID.TimeLineTime >= 210.1) GuiPlayLevel2.TwoTenSeconds(null, null);
                if (previousTime < 215.1 && LevelID.TimeLineTime >= 215.1) GuiPlayLevel2.TwoFifteenSeconds(null, null);
                if (previousTime < 220.1 && LevelID.TimeLineTime >= 220.1) GuiPlayLevel2.TwoTwentySeconds(null, null);
                if (previousTime < 225.1 && LevelID.TimeLineTime >= 225.1) GuiPlayLevel2.TwoTwentyFiveSeconds(null, null);
                if (previousTime < 230.1 && LevelID.TimeLineTime >= 230.1) GuiPlayLevel2.TwoThritySeconds(null, null);
                if (previousTime < 235.1 && LevelID.TimeLineTime >= 235.1) GuiPlayLevel2.TwoThrityFiveSeconds(null, null);
                if (previousTime < 240.1 && LevelID.TimeLineTime >= 240.1) GuiPlayLevel2.TwoFourtySeconds(null, null);
            }
            // Gated by LevelID.GyreIsPaused; its first check is at 3.1 rather than 5.1, and it
            // ends at 160.1.
            if (LevelID.TimeLineTime >= 0 && LevelID.GyreIsPaused == false)
            {
                if (previousTime < 3.1 && LevelID.TimeLineTime >= 3.1) GuiPlayLevel3.FiveSeconds(null, null);
                if (previousTime < 5.1 && LevelID.TimeLineTime >= 5.1) GuiPlayLevel3.TenSeconds(null, null);
                if (previousTime < 10.1 && LevelID.TimeLineTime >= 10.1) GuiPlayLevel3.FifteenSeconds(null, null);
                if (previousTime < 15.1 && LevelID.TimeLineTime >= 15.1) GuiPlayLevel3.TwentySeconds(null, null);
                if (previousTime < 20.1 && LevelID.TimeLineTime >= 20.1) GuiPlayLevel3.TwentyFiveSeconds(null, null);
                if (previousTime < 25.1 && LevelID.TimeLineTime >= 25.1) GuiPlayLevel3.ThirtySeconds(null, null);
                if (previousTime < 30.1 && LevelID.TimeLineTime >= 30.1) GuiPlayLevel3.ThirtyFiveSeconds(null, null);
                if (previousTime < 35.1 && LevelID.TimeLineTime >= 35.1) GuiPlayLevel3.FourtySeconds(null, null);
                if (previousTime < 40.1 && LevelID.TimeLineTime >= 40.1) GuiPlayLevel3.FourtyFiveSeconds(null, null);
                if (previousTime < 45.1 && LevelID.TimeLineTime >= 45.1) GuiPlayLevel3.FiftySeconds(null, null);
                if (previousTime < 50.1 && LevelID.TimeLineTime >= 50.1) GuiPlayLevel3.FiftyFiveSeconds(null, null);
                if (previousTime < 55.1 && LevelID.TimeLineTime >= 55.1) GuiPlayLevel3.SixtySeconds(null, null);
                if (previousTime < 60.1 && LevelID.TimeLineTime >= 60.1) GuiPlayLevel3.SixtyFiveSeconds(null, null);
                if (previousTime < 65.1 && LevelID.TimeLineTime >= 65.1) GuiPlayLevel3.SeventySeconds(null, null);
                if (previousTime < 70.1 && LevelID.TimeLineTime >= 70.1) GuiPlayLevel3.SeventyFiveSeconds(null, null);
                if (previousTime < 75.1 && LevelID.TimeLineTime >= 75.1) GuiPlayLevel3.EightySeconds(null, null);
                if (previousTime < 80.1 && LevelID.TimeLineTime >= 80.1) GuiPlayLevel3.EightyFiveSeconds(null, null);
                if (previousTime < 85.1 && LevelID.TimeLineTime >= 85.1) GuiPlayLevel3.NinetySeconds(null, null);
                if (previousTime < 90.1 && LevelID.TimeLineTime >= 90.1) GuiPlayLevel3.NinetyFiveSeconds(null, null);
                if (previousTime < 95.1 && LevelID.TimeLineTime >= 95.1) GuiPlayLevel3.OneHundredSeconds(null, null);
                if (previousTime < 100.1 && LevelID.TimeLineTime >= 100.1) GuiPlayLevel3.OneHundredFiveSeconds(null, null);
                if (previousTime < 105.1 && LevelID.TimeLineTime >= 105.1) GuiPlayLevel3.OneTenSeconds(null, null);
                if (previousTime < 110.1 && LevelID.TimeLineTime >= 110.1) GuiPlayLevel3.OneFifteenSeconds(null, null);
                if (previousTime < 115.1 && LevelID.TimeLineTime >= 115.1) GuiPlayLevel3.OneTwentySeconds(null, null);
                if (previousTime < 120.1 && LevelID.TimeLineTime >= 120.1) GuiPlayLevel3.OneTwentyFiveSeconds(null, null);
                if (previousTime < 125.1 && LevelID.TimeLineTime >= 125.1) GuiPlayLevel3.OneThritySeconds(null, null);
                if (previousTime < 130.1 && LevelID.TimeLineTime >= 130.1) GuiPlayLevel3.OneThrityFiveSeconds(null, null);
                if (previousTime < 135.1 && LevelID.TimeLineTime >= 135.1) GuiPlayLevel3.OneFourtySeconds(null, null);
                if (previousTime < 140.1 && LevelID.TimeLineTime >= 140.1) GuiPlayLevel3.OneFourtyFiveSeconds(null, null);
                if (previousTime < 145.1 && LevelID.TimeLineTime >= 145.1) GuiPlayLevel3.OneFiftySeconds(null, null);
                if (previousTime < 150.1 && LevelID.TimeLineTime >= 150.1) GuiPlayLevel3.OneFiftyFiveSeconds(null, null);
                if (previousTime < 155.1 && LevelID.TimeLineTime >= 155.1) GuiPlayLevel3.OneSixtySeconds(null, null);
                if (previousTime < 160.1 && LevelID.TimeLineTime >= 160.1) GuiPlayLevel3.OneSixtyFiveSeconds(null, null);
            }
            // Gated by LevelID.CoronaIsPaused; its checks run at 5-second steps from 5.1 to 185.1.
            if (LevelID.TimeLineTime >= 0 && LevelID.CoronaIsPaused == false)
            {
                if (previousTime < 5.1 && LevelID.TimeLineTime >= 5.1) GuiPlayLevel4.FiveSeconds(null, null);
                if (previousTime < 10.1 && LevelID.TimeLineTime >= 10.1) GuiPlayLevel4.TenSeconds(null, null);
                if (previousTime < 15.1 && LevelID.TimeLineTime >= 15.1) GuiPlayLevel4.FifteenSeconds(null, null);
                if (previousTime < 20.1 && LevelID.TimeLineTime >= 20.1) GuiPlayLevel4.TwentySeconds(null, null);
                if (previousTime < 25.1 && LevelID.TimeLineTime >= 25.1) GuiPlayLevel4.TwentyFiveSeconds(null, null);
                if (previousTime < 30.1 && LevelID.TimeLineTime >= 30.1) GuiPlayLevel4.ThirtySeconds(null, null);
                if (previousTime < 35.1 && LevelID.TimeLineTime >= 35.1) GuiPlayLevel4.ThirtyFiveSeconds(null, null);
                if (previousTime < 40.1 && LevelID.TimeLineTime >= 40.1) GuiPlayLevel4.FourtySeconds(null, null);
                if (previousTime < 45.1 && LevelID.TimeLineTime >= 45.1) GuiPlayLevel4.FourtyFiveSeconds(null, null);
                if (previousTime < 50.1 && LevelID.TimeLineTime >= 50.1) GuiPlayLevel4.FiftySeconds(null, null);
                if (previousTime < 55.1 && LevelID.TimeLineTime >= 55.1) GuiPlayLevel4.FiftyFiveSeconds(null, null);
                if (previousTime < 60.1 && LevelID.TimeLineTime >= 60.1) GuiPlayLevel4.SixtySeconds(null, null);
                if (previousTime < 65.1 && LevelID.TimeLineTime >= 65.1) GuiPlayLevel4.SixtyFiveSeconds(null, null);
                if (previousTime < 70.1 && LevelID.TimeLineTime >= 70.1) GuiPlayLevel4.SeventySeconds(null, null);
                if (previousTime < 75.1 && LevelID.TimeLineTime >= 75.1) GuiPlayLevel4.SeventyFiveSeconds(null, null);
                if (previousTime < 80.1 && LevelID.TimeLineTime >= 80.1) GuiPlayLevel4.EightySeconds(null, null);
                if (previousTime < 85.1 && LevelID.TimeLineTime >= 85.1) GuiPlayLevel4.EightyFiveSeconds(null, null);
                if (previousTime < 90.1 && LevelID.TimeLineTime >= 90.1) GuiPlayLevel4.NinetySeconds(null, null);
                if (previousTime < 95.1 && LevelID.TimeLineTime >= 95.1) GuiPlayLevel4.NinetyFiveSeconds(null, null);
                if (previousTime < 100.1 && LevelID.TimeLineTime >= 100.1) GuiPlayLevel4.OneHundredSeconds(null, null);
                if (previousTime < 105.1 && LevelID.TimeLineTime >= 105.1) GuiPlayLevel4.OneHundredFiveSeconds(null, null);
                if (previousTime < 110.1 && LevelID.TimeLineTime >= 110.1) GuiPlayLevel4.OneTenSeconds(null, null);
                if (previousTime < 115.1 && LevelID.TimeLineTime >= 115.1) GuiPlayLevel4.OneFifteenSeconds(null, null);
                if (previousTime < 120.1 && LevelID.TimeLineTime >= 120.1) GuiPlayLevel4.OneTwentySeconds(null, null);
                if (previousTime < 125.1 && LevelID.TimeLineTime >= 125.1) GuiPlayLevel4.OneTwentyFiveSeconds(null, null);
                if (previousTime < 130.1 && LevelID.TimeLineTime >= 130.1) GuiPlayLevel4.OneThritySeconds(null, null);
                if (previousTime < 135.1 && LevelID.TimeLineTime >= 135.1) GuiPlayLevel4.OneThrityFiveSeconds(null, null);
                if (previousTime < 140.1 && LevelID.TimeLineTime >= 140.1) GuiPlayLevel4.OneFourtySeconds(null, null);
                if (previousTime < 145.1 && LevelID.TimeLineTime >= 145.1) GuiPlayLevel4.OneFourtyFiveSeconds(null, null);
                if (previousTime < 150.1 && LevelID.TimeLineTime >= 150.1) GuiPlayLevel4.OneFiftySeconds(null, null);
                if (previousTime < 155.1 && LevelID.TimeLineTime >= 155.1) GuiPlayLevel4.OneFiftyFiveSeconds(null, null);
                if (previousTime < 160.1 && LevelID.TimeLineTime >= 160.1) GuiPlayLevel4.OneSixtySeconds(null, null);
                if (previousTime < 165.1 && LevelID.TimeLineTime >= 165.1) GuiPlayLevel4.OneSixtyFiveSeconds(null, null);
                if (previousTime < 170.1 && LevelID.TimeLineTime >= 170.1) GuiPlayLevel4.OneSevetySeconds(null, null);
                if (previousTime < 175.1 && LevelID.TimeLineTime >= 175.1) GuiPlayLevel4.OneSevetyFiveSeconds(null, null);
                if (previousTime < 180.1 && LevelID.TimeLineTime >= 180.1) GuiPlayLevel4.OneEightySeconds(null, null);
                if (previousTime < 185.1 && LevelID.TimeLineTime >= 185.1) GuiPlayLevel4.OneEightyFiveSeconds(null, null);
            }
            // Each Stop call repeats on every tick while its LevelID flag stays true. The
            // _doneHere methods set these flags, so the cue is cut immediately on the ticks after
            // a level is left.
            if (LevelID.LocusStopSound == true) locusIsPlaying.Stop(AudioStopOptions.Immediate);
            if (LevelID.CordonStopSound == true) cordonIsPlaying.Stop(AudioStopOptions.Immediate);
            if (LevelID.GyreStopSound == true) gyreIsPlaying.Stop(AudioStopOptions.Immediate);
            if (LevelID.CoronaStopSound == true) coronaIsPlaying.Stop(AudioStopOptions.Immediate);
            // Quitting to the menu needs both flags: the level must be paused, and Back must have
            // been pressed since. The Back handler on its own only restores the time scale.
            if (locusPaused)
            {
                if (locusPausedBack)
                {
                    _doneHereLocus();
                }
            }
            if (cordonPaused)
            {
                if (cordonPausedBack)
                {
                    _doneHereCordon();
                }
            }
            if (gyrePaused)
            {
                if (gyrePausedBack)
                {
                    _doneHereGyre();
                }
            }
            if (coronaPaused)
            {
                if (coronaPausedBack)
                {
                    _doneHereCorona();
                }
            }
            // Worked timing: FireRate is 2 and dt is 0.032. A press preloads _currentTime to 2, so
            // the next tick makes it 2.032 and fires. After the reset, 62 ticks give 1.984 and the
            // 63rd gives 2.016, which fires again.
            if (_enabled && _shoots)
            {
                // Time accumulates only while fire is held and Shoots is true; nothing builds up
                // between presses.
                _currentTime += dt;
                if (_currentTime > _fireRate)
                {
                    _fire();
                }
            }
        }

        /// <summary>
        /// Plain int multiply, so 3 gives 3000 and a negative input gives a negative result. Inputs
        /// above 2,147,483 exceed the int range.
        /// </summary>
        public static int GetMillisecondsFromSeconds(int seconds)
        {
            return (seconds * 1000);
        }

        /// <summary>
        /// Left empty; ITickObject requires it, and movement here is driven entirely from
        /// ProcessTick.
        /// </summary>
        public virtual void InterpolateTick(float k)
        {

        }

        /// <summary>
        /// Copies only the schema-configurable settings onto a clone. Runtime state such as pause
        /// flags, the fire timer, the cached owner and the camera is rebuilt by the clone's own
        /// _OnRegister. Expects obj to be an in_ShooterControls.
        /// </summary>
        public override void CopyTo(TorqueComponent obj)
        {
            base.CopyTo(obj);

            in_ShooterControls ctrl = obj as in_ShooterControls;
            ctrl.Forward = Forward;
            ctrl.Left = Left;
            ctrl.Back = Back;
            ctrl.Right = Right;
            ctrl.Acceleration = Acceleration;
            ctrl.Shoots = Shoots;
            ctrl.Projectile = Projectile;
            ctrl.ProjectileSpeed = ProjectileSpeed;
            ctrl.FireRate = FireRate;
            ctrl.FireKey = FireKey;
            ctrl.AttachCamera = AttachCamera;
        }

        /// <summary>
        /// Order matters here: cache the owner and camera, route the player's input to this object,
        /// build the bindings, start the music, and only then add the tick callback. Doing it in
        /// this order means ProcessTick never runs before these are set.
        /// </summary>
        protected override bool _OnRegister(TorqueObject owner)
        {


            // Returning false refuses the component for any owner that is not a T2DSceneObject, so
            // no bindings, music or tick callback are set up for it.
            if (!base._OnRegister(owner) || !(owner is T2DSceneObject)) return false;

            _sceneObject = (T2DSceneObject)owner;
            // FindObject looks the camera up by name at registration time, so a camera named
            // "Camera" has to exist in the scene by then.
            _mainCamera = TorqueObjectDatabase.Instance.FindObject<T2DSceneCamera>("Camera");

            _player = Game.Instance.Player1ControllerIndex;
            // Making this owner the player's control object routes that player's moves to it;
            // ProcessTick receives them as its move argument.
            PlayerManager.Instance.GetPlayer(_player).ControlObject = SceneObject;
            InputMap inputMap = PlayerManager.Instance.GetPlayer(_player).InputMap;

            // FindDevice gives a negative index when the device is absent, and the checks below
            // then skip that device's bindings.
            int gamepad_index = InputManager.Instance.FindDevice("gamepad" + _player);
            int kb_index = InputManager.Instance.FindDevice("keyboard");

            if (gamepad_index >= 0)
            {
                // Both left-thumb axes feed stick 0, the same stick ProcessTick reads for
                // velocity.
                inputMap.BindMove(gamepad_index, (int)XGamePadDevice.GamePadObjects.LeftThumbX, MoveMapTypes.StickAnalogHorizontal, 0);
                inputMap.BindMove(gamepad_index, (int)XGamePadDevice.GamePadObjects.LeftThumbY, MoveMapTypes.StickAnalogVertical, 0);
                // The second delegate is the release handler, so fire stays on exactly as long as
                // A is held.
                inputMap.BindCommand(gamepad_index, (int)XGamePadDevice.GamePadObjects.A, _fireDown, _fireUp);
                // Start is bound to the pause method of each level whose loaded flag is set at
                // registration.
                if (LevelID.LocusIsLoaded == true) inputMap.BindCommand(gamepad_index, (int)XGamePadDevice.GamePadObjects.Start, PauseLocus, null);
                if (LevelID.CordonIsLoaded == true) inputMap.BindCommand(gamepad_index, (int)XGamePadDevice.GamePadObjects.Start, CordonPause, null);
                if (LevelID.GyreIsLoaded == true) inputMap.BindCommand(gamepad_index, (int)XGamePadDevice.GamePadObjects.Start, GyrePause, null);
                if (LevelID.CoronaIsLoaded == true) inputMap.BindCommand(gamepad_index, (int)XGamePadDevice.GamePadObjects.Start, CoronaPause, null);
                // On a freshly created component all paused flags start false, so in practice the
                // loaded flags decide which Back handlers get bound.
                if (LevelID.LocusIsLoaded || locusPaused == true) inputMap.BindCommand(gamepad_index, (int)XGamePadDevice.GamePadObjects.Back, locusPauseBackMethod, null);
                if (LevelID.CordonIsLoaded || cordonPaused == true) inputMap.BindCommand(gamepad_index, (int)XGamePadDevice.GamePadObjects.Back, cordonPauseBackMethod, null);
                if (LevelID.GyreIsLoaded || locusPaused == true) inputMap.BindCommand(gamepad_index, (int)XGamePadDevice.GamePadObjects.Back, gyrePauseBackMethod, null);
                if (LevelID.CoronaIsLoaded || locusPaused == true) inputMap.BindCommand(gamepad_index, (int)XGamePadDevice.GamePadObjects.Back, coronaPauseBackMethod, null);

            }

            if (kb_index >= 0)
            {
                // Keyboard keys drive the same stick 0 digitally, so ProcessTick cannot tell
                // keyboard movement from gamepad movement.
                inputMap.BindMove(kb_index, (int)_kbControlForward, MoveMapTypes.StickDigitalUp, 0);
                inputMap.BindMove(kb_index, (int)_kbControlLeft, MoveMapTypes.StickDigitalLeft, 0);
                inputMap.BindMove(kb_index, (int)_kbControlBack, MoveMapTypes.StickDigitalDown, 0);
                inputMap.BindMove(kb_index, (int)_kbControlRight, MoveMapTypes.StickDigitalRight, 0);
                inputMap.BindCommand(kb_index, (int)_kbControlFire, _fireDown, _fireUp);
            }
            // Each loaded level starts its own cue and stores it in the matching static field. The
            // pause methods, the stop-sound checks in ProcessTick and the _doneHere methods all
            // act on that field later.
            if (LevelID.LocusIsLoaded == true) 
            {
                locusIsPlaying = Game.Instance.SoundGroup.PlaySound("Locus");
            }
            if (LevelID.CordonIsLoaded == true)
            {
                cordonIsPlaying = Game.Instance.SoundGroup.PlaySound("CordonReal");
            }
            if (LevelID.GyreIsLoaded == true)
            {
                gyreIsPlaying = Game.Instance.SoundGroup.PlaySound("IDM");
            }
            if (LevelID.CoronaIsLoaded == true)
            {
                coronaIsPlaying = Game.Instance.SoundGroup.PlaySound("IDM Level");
            }
            // Writes the modified map back to the player after all bindings are added.
            PlayerManager.Instance.GetPlayer(_player).InputMap = inputMap;
            // Added last, so the first ProcessTick sees a fully bound input map, a cached owner
            // and started cues.
            ProcessList.Instance.AddTickCallback(Owner, this);

            return true;
        }

        protected override void _OnUnregister()
        {
            base._OnUnregister();
        }

        protected override void _RegisterInterfaces(TorqueObject owner)
        {
            base._RegisterInterfaces(owner);
        }

        #endregion

        #region Background Pause Methods Pausing

        /// <summary>
        /// Acts only while Locus is paused. It restores normal time at once, and the flag it sets
        /// makes the next ProcessTick call _doneHereLocus.
        /// </summary>
        private void locusPauseBackMethod()
        {
            if (locusPaused == true)
            {
                Game.Instance.Engine.GameTimeScale = 1f;
                locusPausedBack = true;
            }
        }
        /// <summary>
        /// Same as locusPauseBackMethod, but it waits on cordonPaused and leads ProcessTick to
        /// _doneHereCordon.
        /// </summary>
        private void cordonPauseBackMethod()
        {
            if (cordonPaused == true)
            {
                Game.Instance.Engine.GameTimeScale = 1f;
                cordonPausedBack = true;
            }
        }
        /// <summary>
        /// Same pattern for Gyre: it acts only while gyrePaused is set.
        /// </summary>
        private void gyrePauseBackMethod()
        {
            if (gyrePaused == true)
            {
                Game.Instance.Engine.GameTimeScale = 1f;
                gyrePausedBack = true;
            }
        }
        /// <summary>
        /// Same pattern for Corona: it acts only while coronaPaused is set.
        /// </summary>
        private void coronaPauseBackMethod()
        {
            if (coronaPaused == true)
            {
                Game.Instance.Engine.GameTimeScale = 1f;
                coronaPausedBack = true;
            }
        }
        #endregion

        #region Pausing

        /// <summary> 
        /// This occurs when you pause.
        /// </summary>
        private void PauseLocus()
        {
            // Pauses only when this component is not already paused and the Locus cue is playing;
            // any other state takes the resume branch. _isPaused is shared by all four pause
            // methods.
            if (_isPaused == false && locusIsPlaying.IsPlaying == true)
            {
                // A time scale of 0 stops scaled game time for the whole engine, not just this
                // ship.
                Game.Instance.Engine.GameTimeScale = 0f;
                locusIsPlaying.Pause();
                locusPaused = true;
                // The three overlay objects are looked up by name on every press; any that do not
                // exist are skipped.
                T2DSceneObject Header = TorqueObjectDatabase.Instance.FindObject<T2DSceneObject>("GStartTest");
                if (Header != null)
                {
                    Header.Visible = true;
                }
                T2DSceneObject Header1 = TorqueObjectDatabase.Instance.FindObject<T2DSceneObject>("GStartTest1");
                if (Header1 != null)
                {
                    Header1.Visible = true;
                }
                T2DSceneObject Header2 = TorqueObjectDatabase.Instance.FindObject<T2DSceneObject>("GStartTest2");
                if (Header2 != null)
                {
                    Header2.Visible = true;
                }
            }
            else
            {
                // Resume mirrors the pause: it restores the time scale, resumes the cue, clears
                // the flag so the timeline moves again, and hides the same three overlays.
                Game.Instance.Engine.GameTimeScale = 1f;
                locusIsPlaying.Resume();
                locusPaused = false;
                T2DSceneObject Header = TorqueObjectDatabase.Instance.FindObject<T2DSceneObject>("GStartTest");
                if (Header != null)
                {
                    Header.Visible = false;
                }
                T2DSceneObject Header1 = TorqueObjectDatabase.Instance.FindObject<T2DSceneObject>("GStartTest1");
                if (Header1 != null)
                {
                    Header1.Visible = false;
                }
                T2DSceneObject Header2 = TorqueObjectDatabase.Instance.FindObject<T2DSceneObject>("GStartTest2");
                if (Header2 != null)
                {
                    Header2.Visible = false;
                }
            }
            // Toggles after either branch, so successive Start presses alternate between the two
            // branches as long as the pause condition holds.
            _isPaused = !_isPaused;
        }
        private void CordonPause()
        {
            // The single | evaluates both operands. Cordon can pause when its cue is playing or
            // when LevelID.LocusIsPaused is set, provided this component is not already paused.
            if (_isPaused == false && (cordonIsPlaying.IsPlaying | LevelID.LocusIsPaused) == true)
            {
                Game.Instance.Engine.GameTimeScale = 0f;
                cordonIsPlaying.Pause();
                cordonPaused = true;
                // Also sets locusPaused so that ProcessTick stops advancing the shared timeline
                // while Cordon is paused.
                locusPaused = true;
                T2DSceneObject Header = TorqueObjectDatabase.Instance.FindObject<T2DSceneObject>("CStart1");
                if (Header != null)
                {
                    Header.Visible = true;
                }
                T2DSceneObject Header1 = TorqueObjectDatabase.Instance.FindObject<T2DSceneObject>("CStart2");
                if (Header1 != null)
                {
                    Header1.Visible = true;
                }
                T2DSceneObject Header2 = TorqueObjectDatabase.Instance.FindObject<T2DSceneObject>("CStart3");
                if (Header2 != null)
                {
                    Header2.Visible = true;
                }
            }
            else
            {
                Game.Instance.Engine.GameTimeScale = 1f;
                cordonIsPlaying.Resume();
                cordonPaused = false;
                // Clears both flags, so the timeline resumes on the next tick along with the
                // Cordon cue.
                locusPaused = false;
                T2DSceneObject Header = TorqueObjectDatabase.Instance.FindObject<T2DSceneObject>("CStart1");
                if (Header != null)
                {
                    Header.Visible = false;
                }
                T2DSceneObject Header1 = TorqueObjectDatabase.Instance.FindObject<T2DSceneObject>("CStart2");
                if (Header1 != null)
                {
                    Header1.Visible = false;
                }
                T2DSceneObject Header2 = TorqueObjectDatabase.Instance.FindObject<T2DSceneObject>("CStart3");
                if (Header2 != null)
                {
                    Header2.Visible = false;
                }
            }
            _isPaused = !_isPaused;
        }
        private void GyrePause()
        {
            // Same toggle for Gyre, with its own cue and overlay names; it also sets locusPaused
            // to freeze the shared timeline.
            if (_isPaused == false && gyreIsPlaying.IsPlaying == true)
            {
                Game.Instance.Engine.GameTimeScale = 0f;
                gyreIsPlaying.Pause();
                gyrePaused = true;
                locusPaused = true;
                T2DSceneObject Header = TorqueObjectDatabase.Instance.FindObject<T2DSceneObject>("GStart");
                if (Header != null)
                {
                    Header.Visible = true;
                }
                T2DSceneObject Header1 = TorqueObjectDatabase.Instance.FindObject<T2DSceneObject>("GStart2");
                if (Header1 != null)
                {
                    Header1.Visible = true;
                }
                T2DSceneObject Header2 = TorqueObjectDatabase.Instance.FindObject<T2DSceneObject>("GStart3");
                if (Header2 != null)
                {
                    Header2.Visible = true;
                }
            }
            else
            {
                Game.Instance.Engine.GameTimeScale = 1f;
                gyreIsPlaying.Resume();
                gyrePaused = false;
                locusPaused = false;
                T2DSceneObject Header = TorqueObjectDatabase.Instance.FindObject<T2DSceneObject>("GStart");
                if (Header != null)
                {
                    Header.Visible = false;
                }
                T2DSceneObject Header1 = TorqueObjectDatabase.Instance.FindObject<T2DSceneObject>("GStart2");
                if (Header1 != null)
                {
                    Header1.Visible = false;
                }
                T2DSceneObject Header2 = TorqueObjectDatabase.Instance.FindObject<T2DSceneObject>("GStart3");
                if (Header2 != null)
                {
                    Header2.Visible = false;
                }
            }
            _isPaused = !_isPaused;
        }
        private void CoronaPause()
        {
            // Same toggle for Corona, with its own cue and overlay names; it also sets locusPaused
            // to freeze the shared timeline.
            if (_isPaused == false && coronaIsPlaying.IsPlaying == true)
            {
                Game.Instance.Engine.GameTimeScale = 0f;
                coronaIsPlaying.Pause();
                coronaPaused = true;
                locusPaused = true;
                T2DSceneObject Header = TorqueObjectDatabase.Instance.FindObject<T2DSceneObject>("BStart");
                if (Header != null)
                {
                    Header.Visible = true;
                }
                T2DSceneObject Header1 = TorqueObjectDatabase.Instance.FindObject<T2DSceneObject>("BStart1");
                if (Header1 != null)
                {
                    Header1.Visible = true;
                }
                T2DSceneObject Header2 = TorqueObjectDatabase.Instance.FindObject<T2DSceneObject>("BStart2");
                if (Header2 != null)
                {
                    Header2.Visible = true;
                }
            }
            else
            {
                Game.Instance.Engine.GameTimeScale = 1f;
                coronaIsPlaying.Resume();
                coronaPaused = false;
                locusPaused = false;
                T2DSceneObject Header = TorqueObjectDatabase.Instance.FindObject<T2DSceneObject>("BStart");
                if (Header != null)
                {
                    Header.Visible = false;
                }
                T2DSceneObject Header1 = TorqueObjectDatabase.Instance.FindObject<T2DSceneObject>("BStart1");
                if (Header1 != null)
                {
                    Header1.Visible = false;
                }
                T2DSceneObject Header2 = TorqueObjectDatabase.Instance.FindObject<T2DSceneObject>("BStart2");
                if (Header2 != null)
                {
                    Header2.Visible = false;
                }
            }
            _isPaused = !_isPaused;
        }
        #endregion

        #region Death Methods

        /// <summary>
        /// Static so any caller can end the Locus level. It clears score, health and the Locus
        /// level flags, zeroes every timeline value and marks the cue for stopping, then replaces
        /// the GUI content with a new main menu.
        /// </summary>
        public static void _doneHereLocus()
        {
            Game.Instance.PlayerScore = 0;
            Game.Instance.HealthLevel = 0;
            // Unloads the most recently loaded scene before the level flags are cleared.
            Game.Instance.SceneLoader.UnloadLastScene();
            GUISplashStyle splash = new GUISplashStyle();

            // Stops the cue with its authored fade only if it is still playing; LocusStopSound,
            // set below, then makes ProcessTick stop it immediately.
            if (locusIsPlaying.IsPlaying) locusIsPlaying.Stop(AudioStopOptions.AsAuthored);
            else { }
            LevelID.LocusIsLoaded = false;
            LevelID.PlayerIsActiveBool = false;
            LevelID.PlayerIsDead = false;
            // All four timeline values return to 0. The next level's crossing tests then start
            // from previousTime 0, and every event can fire again.
            LevelID.TimeLineTime = 0f;
            LevelID.TimeLineTimeCordon = 0f;
            LevelID.TimeLineTimeCorona = 0f;
            LevelID.TimeLineTimeGyre = 0f;
            LevelID.LocusStopSound = true;

            // Forces a collection after the scene is unloaded and before the menu is built.
            GC.Collect();
            GuiMainMenu _newGameScreen = new GuiMainMenu();
            // Replaces whatever control the canvas shows with the new main menu.
            GUICanvas.Instance.SetContentControl(_newGameScreen);
        }
        /// <summary>
        /// Same sequence as _doneHereLocus for the Cordon level: it clears CordonIsLoaded and
        /// PlayerIsDeadCordon and sets CordonStopSound.
        /// </summary>
        public static void _doneHereCordon()
        {
            Game.Instance.PlayerScore = 0;
            Game.Instance.HealthLevel = 0;
            Game.Instance.SceneLoader.UnloadLastScene();

            if (cordonIsPlaying.IsPlaying) cordonIsPlaying.Stop(AudioStopOptions.AsAuthored);
            else { }

            LevelID.CordonIsLoaded = false;
            LevelID.PlayerIsDeadCordon = false;
            LevelID.TimeLineTime = 0f;
            LevelID.TimeLineTimeCordon = 0f;
            LevelID.TimeLineTimeCorona = 0f;
            LevelID.TimeLineTimeGyre = 0f;
            LevelID.CordonStopSound = true;

            GC.Collect();
            GuiMainMenu _newGameScreen = new GuiMainMenu();
            GUICanvas.Instance.SetContentControl(_newGameScreen);
        }

        /// <summary>
        /// Resets score, health and the Gyre flags, zeroes all four timelines, sets GyreStopSound,
        /// then shows the main menu.
        /// </summary>
        public static void _doneHereGyre()
        {
            Game.Instance.PlayerScore = 0;
            Game.Instance.HealthLevel = 0;

            if (gyreIsPlaying.IsPlaying) gyreIsPlaying.Stop(AudioStopOptions.AsAuthored);
            else { }
            LevelID.GyreIsLoaded = false;
            LevelID.PlayerIsDeadGyre = false;
            LevelID.TimeLineTime = 0f;
            LevelID.TimeLineTimeCordon = 0f;
            LevelID.TimeLineTimeCorona = 0f;
            LevelID.TimeLineTimeGyre = 0f;
            LevelID.GyreStopSound = true;

            GC.Collect();
            GuiMainMenu _newGameScreen = new GuiMainMenu();
            GUICanvas.Instance.SetContentControl(_newGameScreen);
        }

        /// <summary>
        /// Resets score, health and the Corona flags, zeroes all four timelines, sets
        /// CoronaStopSound, then shows the main menu.
        /// </summary>
        public static void _doneHereCorona()
        {
            Game.Instance.PlayerScore = 0;
            Game.Instance.HealthLevel = 0;

            if (coronaIsPlaying.IsPlaying) coronaIsPlaying.Stop(AudioStopOptions.AsAuthored);
            else { }
            LevelID.PlayerIsDeadCorona = false;
            LevelID.CoronaIsLoaded = false;
            LevelID.TimeLineTime = 0f;
            LevelID.TimeLineTimeCordon = 0f;
            LevelID.TimeLineTimeCorona = 0f;
            GC.Collect();
            LevelID.TimeLineTimeGyre = 0f;
            LevelID.CoronaStopSound = true;

            GuiMainMenu _newGameScreen = new GuiMainMenu();
            GUICanvas.Instance.SetContentControl(_newGameScreen);
        }
        #endregion   

        #region Time*

        /// <summary>
        /// The whole elapsed span, divided here to give seconds. For example, a 16 ms tick adds
        /// 0.016 and a tick of 1.2 s adds 1.2.
        /// </summary>
        public void LocusGameTime()
        {
            // Within this class, this is the one place TimeLineTime increases; all four event
            // blocks in ProcessTick read the value it produces.
            LevelID.TimeLineTime += (float)TorqueEngineComponent.Instance.GameTime.ElapsedRealTime.TotalMilliseconds / 1000f;
        }
        public void CordonGameTime()
        {

        }
        public void GyreGameTime()
        {

        }
        public void CoronaGameTime()
        {

        }


        #endregion

        #region Private Members


        /// <summary>
        /// Preloads the timer to the full interval, so the first shot comes on the next tick
        /// instead of a whole FireRate later. With FireRate 2, any positive dt pushes it past 2.
        /// </summary>
        private void _fireDown()
        {
            _currentTime = _fireRate;
            _enabled = true;
        }

        /// <summary>
        /// Leaves _currentTime as it is; the next _fireDown overwrites it anyway.
        /// </summary>
        private void _fireUp()
        {
            _enabled = false;
        }

        // Spawns a projectile object and places it on the map
        private void _fire()
        {
            // With no template assigned, the timer is not reset, so it keeps growing while fire is
            // held and nothing is spawned.
            if (_projectile != null)
            {
                // Each shot is a fresh clone of the template, so the template itself is never
                // moved or registered.
                T2DSceneObject obj = _projectile.Clone() as T2DSceneObject;
                obj.Rotation = _sceneObject.Rotation;
                obj.Position = _sceneObject.Position;
                // The direction comes from the ship's current rotation and the magnitude from
                // _projectileSpeed. The projectile's speed therefore does not depend on the ship's
                // own velocity.
                obj.Physics.Velocity = T2DVectorUtil.VectorFromAngle(_sceneObject.Rotation) * _projectileSpeed;

                // Registering the clone with the object database is what puts it into the running
                // scene.
                TorqueObjectDatabase.Instance.Register(obj);

                // Restarts the interval, so the next shot waits until more than _fireRate of dt
                // has accumulated.
                _currentTime = 0.0f;
            }
        }

        #endregion
    }
}
