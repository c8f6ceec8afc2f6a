/*
 * Turns gamepad input into control of the owning scene object: the left stick sets its velocity,
 * and the right stick turns a mounted clone of the gun and the owner while enabling shooting.
 * Registration clones and mounts the gun, binds the sticks and the Start and Back buttons for the
 * loaded level, starts that level's music cue and joins the tick list. Each tick advances a shared
 * LevelID clock and fires each level's timed GuiPlay events as the clock crosses fixed thresholds.
 * Start toggles a per-level pause; Back while paused sets a flag that the next tick acts on by
 * calling a static exit routine, which resets LevelID state and shows the main menu.
 */
using System;
using GarageGames.Torque.Core;
using GarageGames.Torque.Sim;
using GarageGames.Torque.XNA;
using GarageGames.Torque.T2D;
using GarageGames.Torque.Util;
using GarageGames.Torque.GFX;
using GarageGames.Torque.GUI;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
namespace StarterGame2D
{
    /// <summary>
    /// Demonstrates how to create a component that processes input to
    /// control the player in real-time.
    /// </summary>
    [TorqueXmlSchemaType]
    public class in_DualStickControls : TorqueComponent, ITickObject
    {
        /// <summary>
        /// The object that we're controlling.
        /// </summary>
        
        private T2DSceneObject _sceneObject;

      /// <summary>
      /// Shared by all four pause handlers and flipped at the end of each of them, whichever branch
      /// ran. While it is true, any handler takes its resume branch. If the pause branch is skipped
      /// because the condition fails (for example the cue is not playing), the resume branch runs
      /// instead and the flag still flips, so the next Start press takes the resume branch again.
      /// </summary>
      bool _isPaused = false;
        //Locus Level Paused Values
        bool locusPaused = false;
        /// <summary>
        /// Set only by locusPauseBackMethod, and only while locusPaused is true. ProcessTick calls
        /// _doneHereLocus on every tick where both this flag and locusPaused are true.
        /// </summary>
        bool locusPausedBack = false;

        //Cordon Level Paused Values
        bool cordonPaused = false;
        /// <summary>
        /// Set by cordonPauseBackMethod while cordonPaused is true. ProcessTick reads the pair and
        /// calls _doneHereCordon when both are set.
        /// </summary>
        bool cordonPausedBack = false;

        //Gyre Level Paused Values
        bool gyrePaused = false;
        /// <summary>
        /// Set by gyrePauseBackMethod while gyrePaused is true. ProcessTick reads the pair and
        /// calls _doneHereGyre when both are set.
        /// </summary>
        bool gyrePausedBack = false;

        //Corona Level Paused Values
        bool coronaPaused = false;
        /// <summary>
        /// Set by coronaPauseBackMethod while coronaPaused is true. ProcessTick reads the pair and
        /// calls _doneHereCorona when both are set.
        /// </summary>
        bool coronaPausedBack = false;


        /// <summary>
        /// Player's scene object.
        /// </summary>
        public T2DSceneObject SceneObject
        {
            // The "as" cast yields null for an owner that is not a T2DSceneObject. _OnRegister
            // refuses such owners, so after a successful registration this returns the same object
            // as _sceneObject.
            get { return Owner as T2DSceneObject; }
        }

        /// <summary>
        /// Holds the controller index taken from Game.Instance.Player1ControllerIndex. It is used
        /// both to look up the player in PlayerManager and to build the gamepad device name; for
        /// example, index 0 gives "gamepad0".
        /// </summary>
        private int _player;

        /// <summary>
        /// Player Gun
        /// </summary>
        public T2DSceneObject PlayerGun
        {
            // Acts as a template. _OnRegister calls Clone on it without a null check, so it must
            // be set before the component registers. The clone, not this object, is what gets
            // mounted and aimed.
            get { return _playerGun; }
            set { _playerGun = value; }
        }

        /// <summary>
        /// Forward movement key.
        /// </summary>
        /// <remarks>Is set to Keys.W by default.</remarks>
        [TorqueXmlSchemaType(DefaultValue = "W")]
        public Keys Forward
        {
            get { return _kbControlForward; }
            set { _kbControlForward = value; }
        }

        /// <summary>
        /// Left movement key.
        /// </summary>
        /// <remarks>Is set to Keys.A by default.</remarks>
        [TorqueXmlSchemaType(DefaultValue = "A")]
        public Keys Left
        {
            get { return _kbControlLeft; }
            set { _kbControlLeft = value; }
        }

        /// <summary>
        /// Back movement key.
        /// </summary>
        /// <remarks>Is set to Keys.S by default.</remarks>
        [TorqueXmlSchemaType(DefaultValue = "S")]
        public Keys Back
        {
            get { return _kbControlBack; }
            set { _kbControlBack = value; }
        }

        /// <summary>
        /// Right movement key.
        /// </summary>
        /// <remarks>Is set to Keys.D by default.</remarks>
        [TorqueXmlSchemaType(DefaultValue = "D")]
        public Keys Right
        {
            get { return _kbControlRight; }
            set { _kbControlRight = value; }
        }

        /// <summary>
        /// How fast the player forward moves.
        /// </summary>
        /// <remarks>Is set to 20.0f by default.</remarks>
        [TorqueXmlSchemaType(DefaultValue = "20")]
        public float Acceleration
        {
            // Multiplies the left-stick vector to give the owner's velocity. With the default of
            // 20, a stick reading of (0.5, 0.5) gives a velocity of (10, -10), because the Y value
            // is negated in ProcessTick.
            get { return _acceleration; }
            set { _acceleration = value; }
        }

        #region Fields
        /// <summary>
        /// Key bindings for movement.
        /// </summary>
        private Keys _kbControlForward;
        private Keys _kbControlLeft;
        private Keys _kbControlBack;
        private Keys _kbControlRight;

        /// <summary>
        /// How fast the player moves.
        /// </summary>
        private float _acceleration;

        /// <summary>
        /// The camera's scene object.
        /// </summary>
        private T2DSceneCamera _mainCamera;

        /// <summary>
        /// The object that gets rotated to point in the shooting direction.
        /// </summary>
        private T2DSceneObject _aimer;

        /// <summary>
        /// The weapon object that spawns bullets in the direction this 
        /// object is rotated.
        /// </summary>
        private T2DSceneObject _playerGun;

        /// <summary>
        /// The weapon behavior; this is here to allow us to control when the
        /// player triggers the weapon.
        /// </summary>
        private player_TimerShoots _weapon;

        /// <summary>
        /// indicates whether we should move the camera to keep up with the player
        /// </summary>
        private bool _attachCamera;

        /// <summary>
        /// How much vibration to apply to this client's gamepad.
        /// </summary>
        private float _padRumble;

        /// <summary>
        /// These are static so the static _doneHere methods can reach them. Each is assigned in
        /// _OnRegister only when its level's LevelID IsLoaded flag is set, and it stays null until
        /// then. The pause handlers, the exit methods and the StopSound checks in ProcessTick all
        /// call members on these fields, so those paths need the matching cue to have been started.
        /// </summary>
        public static Cue locusIsPlaying;
        public static Cue cordonIsPlaying;
        public static Cue gyreIsPlaying;
        public static Cue coronaIsPlaying;
      
        #endregion

        /// <summary>
        /// Whether or not to follow the player with the camera.
        /// </summary>
        /// <remarks>
        /// Is set to false by default.
        /// </remarks>
        [TorqueXmlSchemaType(DefaultValue = "false")]
        public bool AttachCamera
        {
            // When true, ProcessTick moves the camera to the owner's position on every tick in
            // which the owner is visible. The camera's rotation is left unchanged.
            get { return _attachCamera; }
            set { _attachCamera = value; }
        }

        /// <summary>
        /// How much vibration to apply to this client's gamepad.
        /// </summary>
        /// <remarks>
        /// How much vibration to apply to this client's gamepad.
        /// </remarks>
        /// <returns>
        /// How much vibration to apply to this client's gamepad.
        /// </returns>
        public float Rumble
        {
            // ProcessTick applies this value to the first motor and half of it to the second, then
            // lowers it by 0.04 per tick, clamped at zero. For example, a value of 0.2 is applied
            // at 0.2, 0.16, 0.12, 0.08 and 0.04 on successive ticks, so it lasts about five ticks.
            get { return _padRumble; }
            set { _padRumble = value; }
        }
        #region ITickObject Members

        /// <summary>
        /// Called every world tick; we read the moves that comprise the 
        /// player's input, and dispatch it to which method will power 
        /// the player's movement.
        /// </summary>
        /// <param name="move">Player's Move structure.</param>
        /// <param name="dt">Time elapsed.</param>
        public virtual void ProcessTick(Move move, float dt)
        {
            //if there's still rumble left
            if (_padRumble > 0.0f)
            {
                //apply it
                InputManager.Instance.SetVibration(Game.Instance.Player1ControllerIndex, _padRumble, _padRumble / 2.0f);

                //and decay it for next time
                _padRumble = MathHelper.Max(_padRumble - 0.04f, 0.0f);
            }

            // While the owner is hidden, no stick input is read and the weapon is turned off. The
            // velocity set on the last visible tick is not cleared here.
            if (_sceneObject.Visible)
            {
                //if we're supposed to have the camera following us
                if (_attachCamera)
                {
                    //then keep the camera's position in sync with our position. We do
                    //not change the camera rotation in this case
                    _mainCamera.SetPosition(_sceneObject.Position, true);
                }
                

                // Applies a dead zone of ±0.05 on each axis; the stick counts if either axis lies
                // outside it. For example, (0.03, -0.04) stops the object, while (0.06, 0) moves
                // it. The Y value is negated, so pushing up with an Acceleration of 20 gives a
                // velocity of (0, -20).
                if (move.Sticks[(int)Sticks.Stick1].X > 0.05 || move.Sticks[(int)Sticks.Stick1].Y > 0.05 ||
                    move.Sticks[(int)Sticks.Stick1].X < -0.05 || move.Sticks[(int)Sticks.Stick1].Y < -0.05)
                {
                    //read the left stick
                    _sceneObject.Physics.Velocity = new Vector2(move.Sticks[(int)Sticks.Stick1].X,
                        -move.Sticks[(int)Sticks.Stick1].Y) * _acceleration;
                }
                else
                {
                    // On release the velocity drops straight to zero, so the object stops at once
                    // and does not glide.
                    _sceneObject.Physics.Velocity = new Vector2(0.0f, 0.0f);
                }

                // Uses the same ±0.05 dead zone as movement. AngleFromInput turns the raw stick
                // vector into a rotation. Because _OnRegister set TrackMountRotation to false, the
                // aimer's rotation is set here on its own and does not follow the owner's.
                if (move.Sticks[(int)Sticks.Stick2].X > 0.05f || move.Sticks[(int)Sticks.Stick2].Y > 0.05f || 
                    move.Sticks[(int)Sticks.Stick2].X < -0.05f || move.Sticks[(int)Sticks.Stick2].Y < -0.05f)
                {
                    //read the right stick
                    _aimer.Rotation = T2DVectorUtil.AngleFromInput(new Vector2(move.Sticks[(int)Sticks.Stick2].X,
                        move.Sticks[(int)Sticks.Stick2].Y));
                    // Firing is allowed only while the right stick is outside the dead zone.
                    // _weapon is used without a null check, so the gun template must carry a
                    // player_TimerShoots component.
                    _weapon.Enabled = true;
                    // The owner faces the aim direction rather than its direction of movement, and
                    // it keeps its last facing when the right stick is released.
                    _sceneObject.Rotation = _aimer.Rotation;
                }
                else
                {
                    // Releasing the right stick turns fire off but leaves both the aimer and the
                    // owner at their last rotation.
                    _weapon.Enabled = false;
                }
            }
            
            else
            {
                // Turns off the weapon while the owner is hidden, so the weapon cannot fire even
                // when the right stick is held.
                _weapon.Enabled = false;
            }

            // The shared timeline clock advances only while locusPaused is false. Each of the four
            // pause handlers sets locusPaused, so this one flag holds the clock still for every
            // level. The time before this tick's step is kept, so each event below fires once, on
            // the tick that takes the clock past its threshold.
            float previousTime = LevelID.TimeLineTime;
            if (!locusPaused)
                LocusGameTime();


            // All four event blocks run on every tick against the same clock and the same
            // previousTime. Whether a block is skipped depends only on its LevelID IsPaused flag,
            // not on which level this component loaded. The handlers are static and are called
            // with null sender and arguments.
            if (LevelID.TimeLineTime >= 0 && !LevelID.LocusIsPaused)
            {
                // For example, the tick that takes the clock from below 5.1 s to 5.1 s or more
                // calls FiveSeconds; later ticks do not call it again.
                if (previousTime < 5.1 && LevelID.TimeLineTime >= 5.1)
                    GuiPlay.FiveSeconds(null, null);
                if (previousTime < 5.1 && LevelID.TimeLineTime >= 5.1)
                    GuiPlay.TenSeconds(null, null);
                // Each check compares the clock before and after this tick's step. A long tick can
                // therefore cross several thresholds at once; for example, a step from 9.5 s to
                // 15.5 s calls both the 10.1 s and the 15.1 s handlers in the order written.
                if (previousTime < 10.1 && LevelID.TimeLineTime >= 10.1)
                    GuiPlay.FifteenSeconds(null, null);
                if (previousTime < 15.1 && LevelID.TimeLineTime >= 15.1)
                    GuiPlay.TwentySeconds(null, null);
                if (previousTime < 20.1 && LevelID.TimeLineTime >= 20.1)
                    GuiPlay.TwentyFiveSeconds(null, null);
                if (previousTime < 25.1 && LevelID.TimeLineTime >= 25.1)
                    GuiPlay.ThirtySeconds(null, null); 
                if (previousTime < 30.1 && LevelID.TimeLineTime >= 30.1)
                    GuiPlay.ThirtyFiveSeconds(null, null);
                if (previousTime < 35.1 && LevelID.TimeLineTime >= 35.1)
                    GuiPlay.FourtySeconds(null, null);
                if (previousTime < 40.1 && LevelID.TimeLineTime >= 40.1)
                    GuiPlay.FourtyFiveSeconds(null, null);
                if (previousTime < 45.1 && LevelID.TimeLineTime >= 45.1)
                    GuiPlay.FiftySeconds(null, null);
                if (previousTime < 50.1 && LevelID.TimeLineTime >= 50.1)
                    GuiPlay.FiftyFiveSeconds(null, null);
                if (previousTime < 55.1 && LevelID.TimeLineTime >= 55.1)
                    GuiPlay.SixtySeconds(null, null);
                if (previousTime < 60.1 && LevelID.TimeLineTime >= 60.1)
                    GuiPlay.SixtyFiveSeconds(null, null);
                if (previousTime < 65.1 && LevelID.TimeLineTime >= 65.1)
                    GuiPlay.SeventySeconds(null, null);
                if (previousTime < 70.1 && LevelID.TimeLineTime >= 70.1)
                    GuiPlay.SeventyFiveSeconds(null, null);
                if (previousTime < 75.1 && LevelID.TimeLineTime >= 75.1)
                    GuiPlay.EightySeconds(null, null);
                if (previousTime < 80.1 && LevelID.TimeLineTime >= 80.1)
                    GuiPlay.EightyFiveSeconds(null, null);
                if (previousTime < 85.1 && LevelID.TimeLineTime >= 85.1)
                    GuiPlay.NinetySeconds(null, null);
                if (previousTime < 90.1 && LevelID.TimeLineTime >= 90.1)
                    GuiPlay.NinetyFiveSeconds(null, null);
                if (previousTime < 95.1 && LevelID.TimeLineTime >= 95.1)
                    GuiPlay.OneHundredSeconds(null, null);
                if (previousTime < 100.1 && LevelID.TimeLineTime >= 100.1)
                    GuiPlay.OneHundredFiveSeconds(null, null);
                if (previousTime < 105.1 && LevelID.TimeLineTime >= 105.1)
                    GuiPlay.OneTenSeconds(null, null);
                if (previousTime < 110.1 && LevelID.TimeLineTime >= 110.1)
                    GuiPlay.OneFifteenSeconds(null, null);
                if (previousTime < 115.1 && LevelID.TimeLineTime >= 115.1)
                    GuiPlay.OneTwentySeconds(null, null);
                if (previousTime < 120.1 && LevelID.TimeLineTime >= 120.1)
                    GuiPlay.OneTwentyFiveSeconds(null, null);
                if (previousTime < 125.1 && LevelID.TimeLineTime >= 125.1)
                    GuiPlay.OneThritySeconds(null, null);
                if (previousTime < 130.1 && LevelID.TimeLineTime >= 130.1)
                    GuiPlay.OneThrityFiveSeconds(null, null);
                if (previousTime < 135.1 && LevelID.TimeLineTime >= 135.1)
                    GuiPlay.OneFourtySeconds(null, null);
                if (previousTime < 140.1 && LevelID.TimeLineTime >= 140.1)
                    GuiPlay.OneFourtyFiveSeconds(null, null);
                if (previousTime < 145.1 && LevelID.TimeLineTime >= 145.1)
                    GuiPlay.OneFiftySeconds(null, null);
                if (previousTime < 150.1 && LevelID.TimeLineTime >= 150.1)
                    GuiPlay.OneFiftyFiveSeconds(null, null);
                if (previousTime < 155.1 && LevelID.TimeLineTime >= 155.1)
                    GuiPlay.OneSixtySeconds(null, null);
                if (previousTime < 160.1 && LevelID.TimeLineTime >= 160.1)
                    GuiPlay.OneSixtyFiveSeconds(null, null);
                if (previousTime < 165.1 && LevelID.TimeLineTime >= 165.1)
                    GuiPlay.OneSevetySeconds(null, null);
                if (previousTime < 170.1 && LevelID.TimeLineTime >= 170.1)
                    GuiPlay.OneSevetyFiveSeconds(null, null);
                if (previousTime < 175.1 && LevelID.TimeLineTime >= 175.1)
                    GuiPlay.OneEightySeconds(null, null);
                if (previousTime < 180.1 && LevelID.TimeLineTime >= 180.1)
                    GuiPlay.OneEightyFiveSeconds(null, null);
                if (previousTime < 185.1 && LevelID.TimeLineTime >= 185.1)
                    GuiPlay.OneNinetySeconds(null, null);
                if (previousTime < 190.1 && LevelID.TimeLineTime >= 190.1)
                    GuiPlay.OneNinetyFiveSeconds(null, null);
                if (previousTime < 195.1 && LevelID.TimeLineTime >= 195.1)
                    GuiPlay.TwoHundredSeconds(null, null);
                if (previousTime < 200.1 && LevelID.TimeLineTime >= 200.1)
                    GuiPlay.TwoHundredFiveSeconds(null, null);
                if (previousTime < 205.1 && LevelID.TimeLineTime >= 205.1)
                    GuiPlay.TwoTenSeconds(null, null);
                if (previousTime < 210.1 && LevelID.TimeLineTime >= 210.1)
                    GuiPlay.TwoFifteenSeconds(null, null);
                if (previousTime < 215.1 && LevelID.TimeLineTime >= 215.1)
                    GuiPlay.TwoTwentySeconds(null, null);
                if (previousTime < 220.1 && LevelID.TimeLineTime >= 220.1)
                    GuiPlay.TwoTwentyFiveSeconds(null, null);
                if (previousTime < 225.1 && LevelID.TimeLineTime >= 225.1)
                    GuiPlay.TwoThritySeconds(null, null);
                if (previousTime < 230.1 && LevelID.TimeLineTime >= 230.1)
                    GuiPlay.TwoThrityFiveSeconds(null, null);
                if (previousTime < 235.1 && LevelID.TimeLineTime >= 235.1)
                    GuiPlay.TwoFourtySeconds(null, null);
                if (previousTime < 240.1 && LevelID.TimeLineTime >= 240.1)
                    GuiPlay.TwoFourtyFiveSeconds(null, null);
                if (previousTime < 245.1 && LevelID.TimeLineTime >= 245.1)
                    GuiPlay.TwoFiftySeconds(null, null);
                if (previousTime < 250.1 && LevelID.TimeLineTime >= 250.1)
                    GuiPlay.TwoFiftyFiveSeconds(null, null);
                if (previousTime < 255.1 && LevelID.TimeLineTime >= 255.1)
                    GuiPlay.TwoSixtySeconds(null, null);
                if (previousTime < 260.1 && LevelID.TimeLineTime >= 260.1)
                    GuiPlay.TwoSixtyFiveSeconds(null, null);
                if (previousTime < 265.1 && LevelID.TimeLineTime >= 265.1)
                    GuiPlay.TwoSevetySeconds(null, null);
                if (previousTime < 270.1 && LevelID.TimeLineTime >= 270.1)
                    GuiPlay.TwoSevetyFiveSeconds(null, null);
                if (previousTime < 275.1 && LevelID.TimeLineTime >= 275.1)
                    GuiPlay.TwoEightySeconds(null, null);
                if (previousTime < 280.1 && LevelID.TimeLineTime >= 280.1)
                    GuiPlay.TwoEightyFiveSeconds(null, null);
                if (previousTime < 285.1 && LevelID.TimeLineTime >= 285.1)
                    GuiPlay.TwoNinetySeconds(null, null);
                if (previousTime < 295.1 && LevelID.TimeLineTime >= 295.1)
                    GuiPlay.TwoNinetyFiveSeconds(null, null);
                if (previousTime < 300.1 && LevelID.TimeLineTime >= 300.1)
                    GuiPlay.ThreeHundredFiveSeconds(null, null);
            }

            // Runs after the Locus block, using the same clock and previousTime. Only
            // LevelID.CordonIsPaused decides whether these events are skipped. The last event here
            // is at 237.1 s.
            if (LevelID.TimeLineTime >= 0 && !LevelID.CordonIsPaused)
            {
                if (previousTime < 5.1 && LevelID.TimeLineTime >= 5.1)
                    GuiPlayLevel2.FiveSeconds(null, null);
                if (previousTime < 10.1 && LevelID.TimeLineTime >= 10.1)
                    GuiPlayLevel2.TenSeconds(null, null);
                if (previousTime < 15.1 && LevelID.TimeLineTime >= 15.1)
                    GuiPlayLevel2.FifteenSeconds(null, null);
                if (previousTime < 20.1 && LevelID.TimeLineTime >= 20.1)
                    GuiPlayLevel2.TwentySeconds(null, null);
                if (previousTime < 25.1 && LevelID.TimeLineTime >= 25.1)
                    GuiPlayLevel2.TwentyFiveSeconds(null, null);
                if (previousTime < 30.1 && LevelID.TimeLineTime >= 30.1)
                    GuiPlayLevel2.ThirtySeconds(null, null); 
                if (previousTime < 35.1 && LevelID.TimeLineTime >= 35.1)
                    GuiPlayLevel2.ThirtyFiveSeconds(null, null);
                if (previousTime < 40.1 && LevelID.TimeLineTime >= 40.1)
                    GuiPlayLevel2.FourtySeconds(null, null);
                if (previousTime < 45.1 && LevelID.TimeLineTime >= 45.1)
                    GuiPlayLevel2.FourtyFiveSeconds(null, null);
                if (previousTime < 50.1 && LevelID.TimeLineTime >= 50.1)
                    GuiPlayLevel2.FiftySeconds(null, null);
                if (previousTime < 55.1 && LevelID.TimeLineTime >= 55.1)
                    GuiPlayLevel2.FiftyFiveSeconds(null, null);
                if (previousTime < 60.1 && LevelID.TimeLineTime >= 60.1)
                    GuiPlayLevel2.SixtySeconds(null, null);
                if (previousTime < 65.1 && LevelID.TimeLineTime >= 65.1)
                    GuiPlayLevel2.SixtyFiveSeconds(null, null);
                if (previousTime < 70.1 && LevelID.TimeLineTime >= 70.1)
                    GuiPlayLevel2.SeventySeconds(null, null);
                if (previousTime < 75.1 && LevelID.TimeLineTime >= 75.1)
                    GuiPlayLevel2.SeventyFiveSeconds(null, null);
                if (previousTime < 80.1 && LevelID.TimeLineTime >= 80.1)
                    GuiPlayLevel2.EightySeconds(null, null);
                if (previousTime < 85.1 && LevelID.TimeLineTime >= 85.1)
                    GuiPlayLevel2.EightyFiveSeconds(null, null);
                if (previousTime < 90.1 && LevelID.TimeLineTime >= 90.1)
                    GuiPlayLevel2.NinetySeconds(null, null);
                if (previousTime < 95.1 && LevelID.TimeLineTime >= 95.1)
                    GuiPlayLevel2.NinetyFiveSeconds(null, null);
                if (previousTime < 100.1 && LevelID.TimeLineTime >= 100.1)
                    GuiPlayLevel2.OneHundredSeconds(null, null);
                if (previousTime < 105.1 && LevelID.TimeLineTime >= 105.1)
                    GuiPlayLevel2.OneHundredFiveSeconds(null, null);
                if (previousTime < 110.1 && LevelID.TimeLineTime >= 110.1)
                    GuiPlayLevel2.OneTenSeconds(null, null);
                if (previousTime < 115.1 && LevelID.TimeLineTime >= 115.1)
                    GuiPlayLevel2.OneFifteenSeconds(null, null);
                if (previousTime < 120.1 && LevelID.TimeLineTime >= 120.1)
                    GuiPlayLevel2.OneTwentySeconds(null, null);
                if (previousTime < 125.1 && LevelID.TimeLineTime >= 125.1)
                    GuiPlayLevel2.OneTwentyFiveSeconds(null, null);
                if (previousTime < 130.1 && LevelID.TimeLineTime >= 130.1)
                    GuiPlayLevel2.OneThritySeconds(null, null);
                if (previousTime < 135.1 && LevelID.TimeLineTime >= 135.1)
                    GuiPlayLevel2.OneThrityFiveSeconds(null, null);
                if (previousTime < 140.1 && LevelID.TimeLineTime >= 140.1)
                    GuiPlayLevel2.OneFourtySeconds(null, null);
                if (previousTime < 145.1 && LevelID.TimeLineTime >= 145.1)
                    GuiPlayLevel2.OneFourtyFiveSeconds(null, null);
                if (previousTime < 150.1 && LevelID.TimeLineTime >= 150.1)
                    GuiPlayLevel2.OneFiftySeconds(null, null);
                if (previousTime < 155.1 && LevelID.TimeLineTime >= 155.1)
                    GuiPlayLevel2.OneFiftyFiveSeconds(null, null);
                if (previousTime < 160.1 && LevelID.TimeLineTime >= 160.1)
                    GuiPlayLevel2.OneSixtySeconds(null, null);
                if (previousTime < 165.1 && LevelID.TimeLineTime >= 165.1)
                    GuiPlayLevel2.OneSixtyFiveSeconds(null, null);
                if (previousTime < 170.1 && LevelID.TimeLineTime >= 170.1)
                    GuiPlayLevel2.OneSevetySeconds(null, null);
                if (previousTime < 175.1 && LevelID.TimeLineTime >= 175.1)
                    GuiPlayLevel2.OneSevetyFiveSeconds(null, null);
                if (previousTime < 180.1 && LevelID.TimeLineTime >= 180.1)
                    GuiPlayLevel2.OneEightySeconds(null, null);
                if (previousTime < 185.1 && LevelID.TimeLineTime >= 185.1)
                    GuiPlayLevel2.OneEightyFiveSeconds(null, null);
                if (previousTime < 190.1 && LevelID.TimeLineTime >= 190.1)
                    GuiPlayLevel2.OneNinetySeconds(null, null);
                if (previousTime < 195.1 && LevelID.TimeLineTime >= 195.1)
                    GuiPlayLevel2.OneNinetyFiveSeconds(null, null);
                if (previousTime < 200.1 && LevelID.TimeLineTime >= 200.1)
                    GuiPlayLevel2.TwoHundredSeconds(null, null);
                if (previousTime < 205.1 && LevelID.TimeLineTime >= 205.1)
                    GuiPlayLevel2.TwoHundredFiveSeconds(null, null);
                if (previousTime < 210.1 && LevelID.TimeLineTime >= 210.1)
                    GuiPlayLevel2.TwoTenSeconds(null, null);
                if (previousTime < 215.1 && LevelID.TimeLineTime >= 215.1)
                    GuiPlayLevel2.TwoFifteenSeconds(null, null);
                if (previousTime < 221.1 && LevelID.TimeLineTime >= 221.1)
                    GuiPlayLevel2.TwoTwentySeconds(null, null);
                if (previousTime < 225.1 && LevelID.TimeLineTime >= 225.1)
                    GuiPlayLevel2.TwoTwentyFiveSeconds(null, null);
                if (previousTime < 230.1 && LevelID.TimeLineTime >= 230.1)
                    GuiPlayLevel2.TwoThritySeconds(null, null);
                if (previousTime < 235.1 && LevelID.TimeLineTime >= 235.1)
                    GuiPlayLevel2.TwoThrityFiveSeconds(null, null);
                if (previousTime < 237.1 && LevelID.TimeLineTime >= 237.1)
                    GuiPlayLevel2.TwoFourtySeconds(null, null);
            }

            // This level's first event is at 3.1 s, earlier than in the other blocks, and its last
            // is at 165.1 s. The block is gated on LevelID.GyreIsPaused.
            if (LevelID.TimeLineTime >= 0 && !LevelID.GyreIsPaused)
            {
                if (previousTime < 3.1 && LevelID.TimeLineTime >= 3.1)
                    GuiPlayLevel3.FiveSeconds(null, null);
                if (previousTime < 5.1 && LevelID.TimeLineTime >= 5.1)
                    GuiPlayLevel3.TenSeconds(null, null);
                if (previousTime < 10.1 && LevelID.TimeLineTime >= 10.1)
                    GuiPlayLevel3.FifteenSeconds(null, null);
                if (previousTime < 15.1 && LevelID.TimeLineTime >= 15.1)
                    GuiPlayLevel3.TwentySeconds(null, null);
                if (previousTime < 20.1 && LevelID.TimeLineTime >= 20.1)
                    GuiPlayLevel3.TwentyFiveSeconds(null, null);
                if (previousTime < 25.1 && LevelID.TimeLineTime >= 25.1)
                    GuiPlayLevel3.ThirtySeconds(null, null); 
                if (previousTime < 30.1 && LevelID.TimeLineTime >= 30.1)
                    GuiPlayLevel3.ThirtyFiveSeconds(null, null);
                if (previousTime < 35.1 && LevelID.TimeLineTime >= 35.1)
                    GuiPlayLevel3.FourtySeconds(null, null);
                if (previousTime < 40.1 && LevelID.TimeLineTime >= 40.1)
                    GuiPlayLevel3.FourtyFiveSeconds(null, null);
                if (previousTime < 45.1 && LevelID.TimeLineTime >= 45.1)
                    GuiPlayLevel3.FiftySeconds(null, null);
                if (previousTime < 50.1 && LevelID.TimeLineTime >= 50.1)
                    GuiPlayLevel3.FiftyFiveSeconds(null, null);
                if (previousTime < 55.1 && LevelID.TimeLineTime >= 55.1)
                    GuiPlayLevel3.SixtySeconds(null, null);
                if (previousTime < 60.1 && LevelID.TimeLineTime >= 60.1)
                    GuiPlayLevel3.SixtyFiveSeconds(null, null);
                if (previousTime < 65.1 && LevelID.TimeLineTime >= 65.1)
                    GuiPlayLevel3.SeventySeconds(null, null);
                if (previousTime < 70.1 && LevelID.TimeLineTime >= 70.1)
                    GuiPlayLevel3.SeventyFiveSeconds(null, null);
                if (previousTime < 75.1 && LevelID.TimeLineTime >= 75.1)
                    GuiPlayLevel3.EightySeconds(null, null);
                if (previousTime < 80.1 && LevelID.TimeLineTime >= 80.1)
                    GuiPlayLevel3.EightyFiveSeconds(null, null);
                if (previousTime < 85.1 && LevelID.TimeLineTime >= 85.1)
                    GuiPlayLevel3.NinetySeconds(null, null);
                if (previousTime < 90.1 && LevelID.TimeLineTime >= 90.1)
                    GuiPlayLevel3.NinetyFiveSeconds(null, null);
                if (previousTime < 95.1 && LevelID.TimeLineTime >= 95.1)
                    GuiPlayLevel3.OneHundredSeconds(null, null);
                if (previousTime < 100.1 && LevelID.TimeLineTime >= 100.1)
                    GuiPlayLevel3.OneHundredFiveSeconds(null, null);
                if (previousTime < 105.1 && LevelID.TimeLineTime >= 105.1)
                    GuiPlayLevel3.OneTenSeconds(null, null);
                if (previousTime < 110.1 && LevelID.TimeLineTime >= 110.1)
                    GuiPlayLevel3.OneFifteenSeconds(null, null);
                if (previousTime < 115.1 && LevelID.TimeLineTime >= 115.1)
                    GuiPlayLevel3.OneTwentySeconds(null, null);
                if (previousTime < 120.1 && LevelID.TimeLineTime >= 120.1)
                    GuiPlayLevel3.OneTwentyFiveSeconds(null, null);
                if (previousTime < 125.1 && LevelID.TimeLineTime >= 125.1)
                    GuiPlayLevel3.OneThritySeconds(null, null);
                if (previousTime < 130.1 && LevelID.TimeLineTime >= 130.1)
                    GuiPlayLevel3.OneThrityFiveSeconds(null, null);
                if (previousTime < 135.1 && LevelID.TimeLineTime >= 135.1)
                    GuiPlayLevel3.OneFourtySeconds(null, null);
                if (previousTime < 140.1 && LevelID.TimeLineTime >= 140.1)
                    GuiPlayLevel3.OneFourtyFiveSeconds(null, null);
                if (previousTime < 145.1 && LevelID.TimeLineTime >= 145.1)
                    GuiPlayLevel3.OneFiftySeconds(null, null);
                if (previousTime < 150.1 && LevelID.TimeLineTime >= 150.1)
                    GuiPlayLevel3.OneFiftyFiveSeconds(null, null);
                if (previousTime < 155.1 && LevelID.TimeLineTime >= 155.1)
                    GuiPlayLevel3.OneSixtySeconds(null, null);
                if (previousTime < 160.1 && LevelID.TimeLineTime >= 160.1)
                    GuiPlayLevel3.OneSixtyFiveSeconds(null, null);
            }
            
            // Gated on LevelID.CoronaIsPaused. The events run from 5.1 s to 185.1 s in 5-second
            // steps.
            if (LevelID.TimeLineTime >= 0 && !LevelID.CoronaIsPaused)
            {
                if (previousTime < 5.1 && LevelID.TimeLineTime >= 5.1)
                    GuiPlayLevel4.FiveSeconds(null, null);
                if (previousTime < 10.1 && LevelID.TimeLineTime >= 10.1)
                    GuiPlayLevel4.TenSeconds(null, null);
                if (previousTime < 15.1 && LevelID.TimeLineTime >= 15.1)
                    GuiPlayLevel4.FifteenSeconds(null, null);
                if (previousTime < 20.1 && LevelID.TimeLineTime >= 20.1)
                    GuiPlayLevel4.TwentySeconds(null, null);
                if (previousTime < 25.1 && LevelID.TimeLineTime >= 25.1)
                    GuiPlayLevel4.TwentyFiveSeconds(null, null);
                if (previousTime < 30.1 && LevelID.TimeLineTime >= 30.1)
                    GuiPlayLevel4.ThirtySeconds(null, null); 
                if (previousTime < 35.1 && LevelID.TimeLineTime >= 35.1)
                    GuiPlayLevel4.ThirtyFiveSeconds(null, null);
                if (previousTime < 40.1 && LevelID.TimeLineTime >= 40.1)
                    GuiPlayLevel4.FourtySeconds(null, null);
                if (previousTime < 45.1 && LevelID.TimeLineTime >= 45.1)
                    GuiPlayLevel4.FourtyFiveSeconds(null, null);
                if (previousTime < 50.1 && LevelID.TimeLineTime >= 50.1)
                    GuiPlayLevel4.FiftySeconds(null, null);
                if (previousTime < 55.1 && LevelID.TimeLineTime >= 55.1)
                    GuiPlayLevel4.FiftyFiveSeconds(null, null);
                if (previousTime < 60.1 && LevelID.TimeLineTime >= 60.1)
                    GuiPlayLevel4.SixtySeconds(null, null);
                if (previousTime < 65.1 && LevelID.TimeLineTime >= 65.1)
                    GuiPlayLevel4.SixtyFiveSeconds(null, null);
                if (previousTime < 70.1 && LevelID.TimeLineTime >= 70.1)
                    GuiPlayLevel4.SeventySeconds(null, null);
                if (previousTime < 75.1 && LevelID.TimeLineTime >= 75.1)
                    GuiPlayLevel4.SeventyFiveSeconds(null, null);
                if (previousTime < 80.1 && LevelID.TimeLineTime >= 80.1)
                    GuiPlayLevel4.EightySeconds(null, null);
                if (previousTime < 85.1 && LevelID.TimeLineTime >= 85.1)
                    GuiPlayLevel4.EightyFiveSeconds(null, null);
                if (previousTime < 90.1 && LevelID.TimeLineTime >= 90.1)
                    GuiPlayLevel4.NinetySeconds(null, null);
                if (previousTime < 95.1 && LevelID.TimeLineTime >= 95.1)
                    GuiPlayLevel4.NinetyFiveSeconds(null, null);
                if (previousTime < 100.1 && LevelID.TimeLineTime >= 100.1)
                    GuiPlayLevel4.OneHundredSeconds(null, null);
                if (previousTime < 105.1 && LevelID.TimeLineTime >= 105.1)
                    GuiPlayLevel4.OneHundredFiveSeconds(null, null);
                if (previousTime < 110.1 && LevelID.TimeLineTime >= 110.1)
                    GuiPlayLevel4.OneTenSeconds(null, null);
                if (previousTime < 115.1 && LevelID.TimeLineTime >= 115.1)
                    GuiPlayLevel4.OneFifteenSeconds(null, null);
                if (previousTime < 120.1 && LevelID.TimeLineTime >= 120.1)
                    GuiPlayLevel4.OneTwentySeconds(null, null);
                if (previousTime < 125.1 && LevelID.TimeLineTime >= 125.1)
                    GuiPlayLevel4.OneTwentyFiveSeconds(null, null);
                if (previousTime < 130.1 && LevelID.TimeLineTime >= 130.1)
                    GuiPlayLevel4.OneThritySeconds(null, null);
                if (previousTime < 135.1 && LevelID.TimeLineTime >= 135.1)
                    GuiPlayLevel4.OneThrityFiveSeconds(null, null);
                if (previousTime < 140.1 && LevelID.TimeLineTime >= 140.1)
                    GuiPlayLevel4.OneFourtySeconds(null, null);
                if (previousTime < 145.1 && LevelID.TimeLineTime >= 145.1)
                    GuiPlayLevel4.OneFourtyFiveSeconds(null, null);
                if (previousTime < 150.1 && LevelID.TimeLineTime >= 150.1)
                    GuiPlayLevel4.OneFiftySeconds(null, null);
                if (previousTime < 155.1 && LevelID.TimeLineTime >= 155.1)
                    GuiPlayLevel4.OneFiftyFiveSeconds(null, null);
                if (previousTime < 160.1 && LevelID.TimeLineTime >= 160.1)
                    GuiPlayLevel4.OneSixtySeconds(null, null);
                if (previousTime < 165.1 && LevelID.TimeLineTime >= 165.1)
                    GuiPlayLevel4.OneSixtyFiveSeconds(null, null);
                if (previousTime < 170.1 && LevelID.TimeLineTime >= 170.1)
                    GuiPlayLevel4.OneSevetySeconds(null, null);
                if (previousTime < 175.1 && LevelID.TimeLineTime >= 175.1)
                    GuiPlayLevel4.OneSevetyFiveSeconds(null, null);
                if (previousTime < 180.1 && LevelID.TimeLineTime >= 180.1)
                    GuiPlayLevel4.OneEightySeconds(null, null);
                if (previousTime < 185.1 && LevelID.TimeLineTime >= 185.1)
                    GuiPlayLevel4.OneEightyFiveSeconds(null, null);
            }




            // Checked on every tick after the events have fired. A _doneHere method sets these
            // flags, and nothing in this class clears them, so Stop is called on the same cue on
            // every later tick. The cue field must be non-null whenever its flag is true.
            if (LevelID.LocusStopSound == true)
                locusIsPlaying.Stop(AudioStopOptions.Immediate);
            if (LevelID.CordonStopSound == true)
                cordonIsPlaying.Stop(AudioStopOptions.Immediate);
            if (LevelID.GyreStopSound == true)
                gyreIsPlaying.Stop(AudioStopOptions.Immediate);
            if (LevelID.CoronaStopSound == true)
                coronaIsPlaying.Stop(AudioStopOptions.Immediate);



            // The Back handler only records the request. Leaving the level happens here, at the
            // end of a tick, after the clock and event checks. It needs both the paused flag and
            // the back flag to be true.
            if (locusPaused == true)
            {
                if (locusPausedBack == true)
                {
                    // Unloads the scene, stops the Locus cue, resets every LevelID timeline
                    // counter and replaces the GUI with a new main menu.
                    _doneHereLocus();
                }
            }

            // The Cordon exit follows the same two-flag rule as the Locus exit above.
            if (cordonPaused == true)
            {
                if (cordonPausedBack == true)
                {
                    _doneHereCordon();
                }
            }

            // The Gyre exit follows the same two-flag rule as the Locus exit above.
            if (gyrePaused == true)
            {
                if (gyrePausedBack == true)
                {
                    _doneHereGyre();
                }
            }

            // The Corona exit follows the same two-flag rule as the Locus exit above.
            if (coronaPaused == true)
            {
                if (coronaPausedBack == true)
                {
                    _doneHereCorona();
                }
            }
        }

        /// <summary>
        /// Interpolate between previous tick object state and current state. Called every frame; this is
        /// used to interpolate the state of T2DSceneObject.
        /// </summary>
        /// <param name="k">Fraction of tick at which to render. 0 => previous tick, 1.0f => current tick</param>
        public virtual void InterpolateTick(float k)
        {
        }
        #endregion

        /// <summary>
        /// Copies the data from one instance of a component to another
        /// instance.
        /// </summary>
        public override void CopyTo(TorqueComponent obj)
        {
            // call the parent's method on the object
            base.CopyTo(obj);

            // Cast the object and set it's properties
            in_DualStickControls controls = obj as in_DualStickControls;
            // obj is cast with "as" and used without a null check, so it must be an
            // in_DualStickControls. Only the configurable properties are copied. _aimer, _weapon,
            // _mainCamera and the cues are built in _OnRegister for each instance, and the copy
            // shares the same PlayerGun template.
            controls.PlayerGun = PlayerGun;
            controls.Forward = Forward;
            controls.Left = Left;
            controls.Back = Back;
            controls.Right = Right;
            controls.Acceleration = Acceleration;
            controls.AttachCamera = AttachCamera;
            controls.Rumble = Rumble;
        }

        /// <summary>
        /// Sets up the weapon, the input bindings and the level music when the component is registered.
        /// </summary>
        /// <param name="owner">
        /// A <see cref="TorqueObject"/>
        /// </param>
        protected override bool _OnRegister(TorqueObject owner)
        {
            // If this returns false, none of the setup below runs. That means no input map, no
            // music and no tick callback for this component.
            if (!base._OnRegister(owner) || !(owner is T2DSceneObject))
                return false;

            // Assign the scene object.
            _sceneObject = (T2DSceneObject)owner;
            
            // The camera is looked up by the name "Camera" and used without a null check, so the
            // scene must contain an object with that name.
            _mainCamera = TorqueObjectDatabase.Instance.FindObject<T2DSceneCamera>("Camera");
            _mainCamera.FarDistance = 10000;

            // setup the weapon object.
            _aimer = (T2DSceneObject)_playerGun.Clone();
            
            // Register it to the database.
            TorqueObjectDatabase.Instance.Register(_aimer);

            // Mount it to this object; this will require adding a
            // mount point on the ship called gunmount.
            _aimer.Mount(_sceneObject, "gunmount", true); 

            // Don't want the rifle to rotate along with the ship
            _aimer.TrackMountRotation = false;
            
            // always be visible when the ship is
            _aimer.InheritMountVisibility = true;

            // Need to grab the weapon itself in order to tell it when it's 
            // allowed to actually activate.
            if (_aimer != null)
            {
                // The weapon is taken from the clone's components, so whatever player_TimerShoots
                // settings the template has carry over to the mounted gun.
                _weapon = _aimer.Components.FindComponent<player_TimerShoots>();
            }
            // The same controller index is used again in ProcessTick and _OnUnregister for rumble,
            // through Game.Instance.Player1ControllerIndex.
            _player = Game.Instance.Player1ControllerIndex;
            // Makes the owner this player's control object. The input map assigned to the same
            // player further down then supplies the moves that ProcessTick receives.
            PlayerManager.Instance.GetPlayer(_player).ControlObject = SceneObject;

            // Create an inputmap.
            InputMap inputMap = new InputMap();

            // find the inputdevice for the gamepad
            int padDevice = InputManager.Instance.FindDevice("gamepad" + _player);
            int keyDevice = InputManager.Instance.FindDevice("keyboard");

            // FindDevice returns a negative value when no device matches; in that case none of the
            // stick bindings in this block are made.
            if (padDevice >= 0)
            {
                // and bind the axes
                inputMap.BindMove(padDevice, (int)XGamePadDevice.GamePadObjects.LeftThumbX, MoveMapTypes.StickAnalogHorizontal, (int)Sticks.Stick1);
                // Stick1 drives movement and Stick2 drives aiming.
                inputMap.BindMove(padDevice, (int)XGamePadDevice.GamePadObjects.LeftThumbY, MoveMapTypes.StickAnalogVertical, (int)Sticks.Stick1);
                inputMap.BindMove(padDevice, (int)XGamePadDevice.GamePadObjects.RightThumbX, MoveMapTypes.StickAnalogHorizontal, (int)Sticks.Stick2);
                inputMap.BindMove(padDevice, (int)XGamePadDevice.GamePadObjects.RightThumbY, MoveMapTypes.StickAnalogVertical, (int)Sticks.Stick2);
                // and buttons
                inputMap.BindCommand(padDevice, (int)XGamePadDevice.GamePadObjects.A, null, null);
                inputMap.BindCommand(padDevice, (int)XGamePadDevice.GamePadObjects.B, null, null);
                // Back is bound here to _doneHere. Later BindCommand calls below also bind Start
                // and Back, possibly several times, depending on which LevelID flags are set.
                inputMap.BindCommand(padDevice, (int)XGamePadDevice.GamePadObjects.Back, _doneHere, null);
            }

            // Pause is bound only for the levels whose LevelID IsLoaded flag is set. If several
            // flags are set, several bindings are made on the same button.
            if (LevelID.LocusIsLoaded)
                inputMap.BindCommand(padDevice, (int)XGamePadDevice.GamePadObjects.Start, PauseLocus, null);
            if (LevelID.CordonIsLoaded)
                inputMap.BindCommand(padDevice, (int)XGamePadDevice.GamePadObjects.Start, CordonPause, null);
            if (LevelID.GyreIsLoaded)
                inputMap.BindCommand(padDevice, (int)XGamePadDevice.GamePadObjects.Start, GyrePause, null);
            if (LevelID.CoronaIsLoaded)
                inputMap.BindCommand(padDevice, (int)XGamePadDevice.GamePadObjects.Start, CoronaPause, null);
            
            // Each per-level Back handler does nothing unless its level is paused. When it does
            // act, it restores the time scale and sets the back flag that ProcessTick turns into
            // an exit.
            if (LevelID.LocusIsLoaded || locusPaused)
                inputMap.BindCommand(padDevice, (int)XGamePadDevice.GamePadObjects.Back, locusPauseBackMethod, null);
            if (LevelID.CordonIsLoaded || cordonPaused)
                inputMap.BindCommand(padDevice, (int)XGamePadDevice.GamePadObjects.Back, cordonPauseBackMethod, null);
            if (LevelID.GyreIsLoaded || locusPaused)
                inputMap.BindCommand(padDevice, (int)XGamePadDevice.GamePadObjects.Back, gyrePauseBackMethod, null);
            if (LevelID.CoronaIsLoaded || locusPaused)
                inputMap.BindCommand(padDevice, (int)XGamePadDevice.GamePadObjects.Back, coronaPauseBackMethod, null);

            // Each level starts its own cue, and the cue is kept in a static field so the pause
            // handlers can pause and resume it and the exit methods can stop it. If no IsLoaded
            // flag is set, no cue is started.
            if (LevelID.LocusIsLoaded)
                locusIsPlaying = Game.Instance.SoundGroup.PlaySound("Locus");

            if (LevelID.CordonIsLoaded)
                cordonIsPlaying = Game.Instance.SoundGroup.PlaySound("CordonReal");

            if (LevelID.GyreIsLoaded)
                gyreIsPlaying = Game.Instance.SoundGroup.PlaySound("IDM");

            if (LevelID.CoronaIsLoaded)
                coronaIsPlaying = Game.Instance.SoundGroup.PlaySound("IDM Level");
            
            

            // Setup the player to use our new inputmap
            PlayerManager.Instance.GetPlayer(_player).InputMap = inputMap;
            
            //and register the object for tick calls
            ProcessList.Instance.AddTickCallback(Owner, this);
             
            // Returning true happens only after the input map is installed and the tick callback
            // is added, so ProcessTick cannot run before this setup is complete.
            return true;
        }

        /// <summary>
        /// Sets both motors to zero so that any rumble still decaying does not persist after the
        /// component is removed.
        /// </summary>
        protected override void _OnUnregister()
        {
            base._OnUnregister();

            //clear any remaining vibration
            InputManager.Instance.SetVibration(Game.Instance.Player1ControllerIndex, 0.0f, 0.0f);
        }

        protected override void _RegisterInterfaces(TorqueObject owner)
        {
            base._RegisterInterfaces(owner);
        }

        /// <summary>
        /// Bound to Back in the pad block. It clears the score, unloads the last scene and shows a
        /// new main menu. Unlike the per-level exits, it leaves health, LevelID state and the music
        /// cues unchanged.
        /// </summary>
        void _doneHere()
        {
            Game.Instance.PlayerScore = 0;
           Game.Instance.SceneLoader.UnloadLastScene();           
           GuiMainMenu mainMenu = new GuiMainMenu();
           GUICanvas.Instance.SetContentControl(mainMenu);
        }



        /// <summary>
        /// ProcessTick calls this once per tick, before the event checks, except while locusPaused
        /// is set. The dt argument passed to ProcessTick is not used here.
        /// </summary>
        public void LocusGameTime()
        {
            // Adds the real elapsed time each tick, converted to seconds. For example, a 16 ms
            // tick adds 0.016 and a 1.2 s tick adds 1.2. Real time is not scaled by GameTimeScale.
            // That is why the clock is stopped with the locusPaused flag and not by the time scale.
            LevelID.TimeLineTime +=
                (float)TorqueEngineComponent.Instance.GameTime.ElapsedRealTime.TotalMilliseconds / 1000f;
        }



        /// <summary>
        /// Restores GameTimeScale to 1, which the pause set to 0, so time runs again once
        /// ProcessTick leaves the level. locusPaused stays true, so the clock stays frozen until
        /// _doneHereLocus resets it.
        /// </summary>
        void locusPauseBackMethod()
        {
            if (locusPaused)
            {
                Game.Instance.Engine.GameTimeScale = 1;
                locusPausedBack = true;
            }
        }

        /// <summary>
        /// Same as the Locus version, for the Cordon pause: it acts only while cordonPaused is
        /// true.
        /// </summary>
        void cordonPauseBackMethod()
        {
            if (cordonPaused)
            {
                Game.Instance.Engine.GameTimeScale = 1;
                cordonPausedBack = true;
            }
        }

        /// <summary>
        /// Same as the Locus version, for the Gyre pause: it acts only while gyrePaused is true.
        /// </summary>
        void gyrePauseBackMethod()
        {
            if (gyrePaused)
            {
                Game.Instance.Engine.GameTimeScale = 1;
                gyrePausedBack = true;
            }
        }

        /// <summary>
        /// Same as the Locus version, for the Corona pause: it acts only while coronaPaused is
        /// true.
        /// </summary>
        void coronaPauseBackMethod()
        {
            if (coronaPaused)
            {
                Game.Instance.Engine.GameTimeScale = 1;
                coronaPausedBack = true;
            }
        }

        /// <summary>
        /// Bound to Start when the Locus level is loaded, this toggles between paused and running.
        /// Pausing sets the time scale to 0, pauses the cue, freezes the clock and shows three
        /// named overlay objects. Resuming reverses each of those steps. Overlays that are not
        /// found are skipped.
        /// </summary>
        void PauseLocus()
        {
            // Pausing needs both _isPaused to be false and the Locus cue to be playing. If the cue
            // has already ended, Start runs the resume branch even when the game is not paused.
            if (!_isPaused && locusIsPlaying.IsPlaying)
            {
                Game.Instance.Engine.GameTimeScale = 0;
                locusIsPlaying.Pause();
                locusPaused = true;

                T2DSceneObject paused = TorqueObjectDatabase.Instance.FindObject<T2DSceneObject>("GStartTest");
                if (paused != null)
                {
                    paused.Visible = true;
                }
                T2DSceneObject paused1 = TorqueObjectDatabase.Instance.FindObject<T2DSceneObject>("GStartTest1");
                if (paused1 != null)
                {
                    paused1.Visible = true;
                }
                T2DSceneObject paused2 = TorqueObjectDatabase.Instance.FindObject<T2DSceneObject>("GStartTest2");
                if (paused2 != null)
                {
                    paused2.Visible = true;
                }
            }

            else
            {
                // Resume is called on the cue in this branch even if the cue was never paused, for
                // example when the pause condition above failed.
                Game.Instance.Engine.GameTimeScale = 1;
                locusIsPlaying.Resume();
                locusPaused = false;
                T2DSceneObject paused = TorqueObjectDatabase.Instance.FindObject<T2DSceneObject>("GStartTest");
                if (paused != null)
                {
                    paused.Visible = false;
                }
                T2DSceneObject paused1 = TorqueObjectDatabase.Instance.FindObject<T2DSceneObject>("GStartTest1");
                if (paused1 != null)
                {
                    paused1.Visible = false;
                }
                T2DSceneObject paused2 = TorqueObjectDatabase.Instance.FindObject<T2DSceneObject>("GStartTest2");
                if (paused2 != null)
                {
                    paused2.Visible = false;
                }
            }
            // The toggle happens after either branch has run, so the shared flag alternates on
            // every Start press no matter what the branch did.
            _isPaused = !_isPaused;
        }

        /// <summary>
        /// Works like PauseLocus, with its own cue and overlay names. It also sets locusPaused,
        /// because that flag is what stops the shared clock.
        /// </summary>
        void CordonPause()
        {
            // The single "|" evaluates both sides. The pause branch is taken when the Cordon cue
            // is playing or when LevelID.LocusIsPaused is set, even if the cue is not playing.
            if (!_isPaused && (cordonIsPlaying.IsPlaying | LevelID.LocusIsPaused))
            {
                Game.Instance.Engine.GameTimeScale = 0;
                cordonIsPlaying.Pause();
                cordonPaused = true;
                // This freezes LevelID.TimeLineTime for the Cordon level, since ProcessTick
                // advances the clock only while locusPaused is false.
                locusPaused = true;

                T2DSceneObject paused = TorqueObjectDatabase.Instance.FindObject<T2DSceneObject>("CStart1");
                if (paused != null)
                {
                    paused.Visible = true;
                }
                T2DSceneObject paused1 = TorqueObjectDatabase.Instance.FindObject<T2DSceneObject>("CStart2");
                if (paused1 != null)
                {
                    paused1.Visible = true;
                }
                T2DSceneObject paused2 = TorqueObjectDatabase.Instance.FindObject<T2DSceneObject>("CStart3");
                if (paused2 != null)
                {
                    paused2.Visible = true;
                }
            }

            else
            {
                Game.Instance.Engine.GameTimeScale = 1;
                cordonIsPlaying.Resume();
                cordonPaused = false;
                locusPaused = false;
                T2DSceneObject paused = TorqueObjectDatabase.Instance.FindObject<T2DSceneObject>("CStart1");
                if (paused != null)
                {
                    paused.Visible = false;
                }
                T2DSceneObject paused1 = TorqueObjectDatabase.Instance.FindObject<T2DSceneObject>("CStart2");
                if (paused1 != null)
                {
                    paused1.Visible = false;
                }
                T2DSceneObject paused2 = TorqueObjectDatabase.Instance.FindObject<T2DSceneObject>("CStart3");
                if (paused2 != null)
                {
                    paused2.Visible = false;
                }
            }
            _isPaused = !_isPaused;
        }

        /// <summary>
        /// Works like PauseLocus, but uses the Gyre cue and overlays. It sets both gyrePaused and
        /// the shared locusPaused clock flag.
        /// </summary>
        void GyrePause()
        {
            if (!_isPaused && gyreIsPlaying.IsPlaying)
            {
                Game.Instance.Engine.GameTimeScale = 0;
                gyreIsPlaying.Pause();
                gyrePaused = true;
                locusPaused = true;

                T2DSceneObject paused = TorqueObjectDatabase.Instance.FindObject<T2DSceneObject>("GStart");
                if (paused != null)
                {
                    paused.Visible = true;
                }
                T2DSceneObject paused1 = TorqueObjectDatabase.Instance.FindObject<T2DSceneObject>("GStart2");
                if (paused1 != null)
                {
                    paused1.Visible = true;
                }
                T2DSceneObject paused2 = TorqueObjectDatabase.Instance.FindObject<T2DSceneObject>("GStart3");
                if (paused2 != null)
                {
                    paused2.Visible = true;
                }
            }

            else
            {
                Game.Instance.Engine.GameTimeScale = 1;
                gyreIsPlaying.Resume();
                gyrePaused = false;
                locusPaused = false;
                T2DSceneObject paused = TorqueObjectDatabase.Instance.FindObject<T2DSceneObject>("GStart");
                if (paused != null)
                {
                    paused.Visible = false;
                }
                T2DSceneObject paused1 = TorqueObjectDatabase.Instance.FindObject<T2DSceneObject>("GStart2");
                if (paused1 != null)
                {
                    paused1.Visible = false;
                }
                T2DSceneObject paused2 = TorqueObjectDatabase.Instance.FindObject<T2DSceneObject>("GStart3");
                if (paused2 != null)
                {
                    paused2.Visible = false;
                }
            }
            _isPaused = !_isPaused;
        }

        /// <summary>
        /// Works like PauseLocus, but uses the Corona cue and overlays. It sets both coronaPaused
        /// and the shared locusPaused clock flag.
        /// </summary>
        void CoronaPause()
        {
            if (!_isPaused && coronaIsPlaying.IsPlaying)
            {
                Game.Instance.Engine.GameTimeScale = 0;
                coronaIsPlaying.Pause();
                coronaPaused = true;
                locusPaused = true;

                T2DSceneObject paused = TorqueObjectDatabase.Instance.FindObject<T2DSceneObject>("BStart");
                if (paused != null)
                {
                    paused.Visible = true;
                }
                T2DSceneObject paused1 = TorqueObjectDatabase.Instance.FindObject<T2DSceneObject>("BStart1");
                if (paused1 != null)
                {
                    paused1.Visible = true;
                }
                T2DSceneObject paused2 = TorqueObjectDatabase.Instance.FindObject<T2DSceneObject>("BStart2");
                if (paused2 != null)
                {
                    paused2.Visible = true;
                }
            }

            else
            {
                Game.Instance.Engine.GameTimeScale = 1;
                coronaIsPlaying.Resume();
                coronaPaused = false;
                locusPaused = false;
                T2DSceneObject paused = TorqueObjectDatabase.Instance.FindObject<T2DSceneObject>("BStart");
                if (paused != null)
                {
                    paused.Visible = false;
                }
                T2DSceneObject paused1 = TorqueObjectDatabase.Instance.FindObject<T2DSceneObject>("BStart1");
                if (paused1 != null)
                {
                    paused1.Visible = false;
                }
                T2DSceneObject paused2 = TorqueObjectDatabase.Instance.FindObject<T2DSceneObject>("BStart2");
                if (paused2 != null)
                {
                    paused2.Visible = false;
                }
            }
            _isPaused = !_isPaused;
        }

        /// <summary>
        /// This method is static, so it cannot clear the instance's locusPaused or locusPausedBack
        /// flags. It resets score, health, the Locus flags and all four timeline counters. It then
        /// sets LocusStopSound, forces a garbage collection and shows a new main menu.
        /// </summary>
        public static void _doneHereLocus()
        {
            Game.Instance.PlayerScore = 0;
            Game.Instance.HealthLevel = 0;
            Game.Instance.SceneLoader.UnloadLastScene();
            if (locusIsPlaying.IsPlaying)
                locusIsPlaying.Stop(AudioStopOptions.AsAuthored);
            LevelID.LocusIsLoaded = false;
            LevelID.PlayerIsActiveBool = false;
            LevelID.PlayerIsDead = false;
            // Resetting the clock to zero means the next level's first event fires again at its
            // lowest threshold.
            LevelID.TimeLineTime = 0;
            LevelID.TimeLineTimeCordon = 0;
            LevelID.TimeLineTimeCorona = 0;
            LevelID.TimeLineTimeGyre = 0;
            // Once this is set, ProcessTick stops the Locus cue immediately on every later tick,
            // in addition to the AsAuthored stop just above.
            LevelID.LocusStopSound = true;
           
            // Forces a full collection after the scene is unloaded and before the new menu is
            // built.
            GC.Collect();
            GuiMainMenu mainMenu = new GuiMainMenu();
            GUICanvas.Instance.SetContentControl(mainMenu);
        }

        /// <summary>
        /// Follows the same steps as _doneHereLocus but for Cordon. It clears PlayerIsDeadCordon,
        /// and it sets CordonStopSound so ProcessTick keeps stopping the Cordon cue.
        /// </summary>
        public static void _doneHereCordon()
        {
            Game.Instance.PlayerScore = 0;
            Game.Instance.HealthLevel = 0;
            Game.Instance.SceneLoader.UnloadLastScene();

            if (cordonIsPlaying.IsPlaying)
                cordonIsPlaying.Stop(AudioStopOptions.AsAuthored);
            LevelID.CordonIsLoaded = false;
            LevelID.PlayerIsDeadCordon = false;
            LevelID.TimeLineTime = 0;
            LevelID.TimeLineTimeCordon = 0;
            LevelID.TimeLineTimeCorona = 0;
            LevelID.TimeLineTimeGyre = 0;
            LevelID.CordonStopSound = true;
          
            GC.Collect();
            GuiMainMenu mainMenu = new GuiMainMenu();
            GUICanvas.Instance.SetContentControl(mainMenu);
        }
        /// <summary>
        /// Resets score, health, the Gyre flags and all four timeline counters. It sets
        /// GyreStopSound, forces a collection and shows a new main menu.
        /// </summary>
        public static void _doneHereGyre()
        {
            Game.Instance.PlayerScore = 0;
            Game.Instance.HealthLevel = 0;
            
            if (gyreIsPlaying.IsPlaying)
                gyreIsPlaying.Stop(AudioStopOptions.AsAuthored);
            LevelID.GyreIsLoaded = false;
            LevelID.PlayerIsDeadGyre = false;
            LevelID.TimeLineTime = 0;
            LevelID.TimeLineTimeCordon = 0;
            LevelID.TimeLineTimeCorona = 0;
            LevelID.TimeLineTimeGyre = 0;
            LevelID.GyreStopSound = true;
            
            GC.Collect();
            GuiMainMenu mainMenu = new GuiMainMenu();
            GUICanvas.Instance.SetContentControl(mainMenu);
        }

        /// <summary>
        /// Resets score, health, the Corona flags and all four timeline counters. It forces a
        /// collection, sets CoronaStopSound so ProcessTick keeps stopping the Corona cue, and shows
        /// a new main menu.
        /// </summary>
        public static void _doneHereCorona()
        {
            Game.Instance.PlayerScore = 0;
            Game.Instance.HealthLevel = 0;
            
            if (coronaIsPlaying.IsPlaying)
                coronaIsPlaying.Stop(AudioStopOptions.AsAuthored);
            LevelID.PlayerIsDeadCorona = false;
            LevelID.CoronaIsLoaded = false;
            LevelID.TimeLineTime = 0;
            LevelID.TimeLineTimeCordon = 0;
            LevelID.TimeLineTimeCorona = 0;
            GC.Collect();
            LevelID.TimeLineTimeGyre = 0;
            LevelID.CoronaStopSound = true;
            
            GuiMainMenu mainMenu = new GuiMainMenu();
            GUICanvas.Instance.SetContentControl(mainMenu);
        } 


    }
}
