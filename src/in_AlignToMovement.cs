/*
 * Lets player 1 steer the owning T2D scene object with the left stick or four keys, turns it
 * toward the direction of travel, and fires cloned projectiles while a fire button is held. On
 * registration it builds a new InputMap for the gamepad and keyboard, makes the owner the player's
 * control object and adds itself to the process list, after which ProcessTick runs every tick.
 * _fireDown and _fireUp toggle _enabled, ProcessTick adds elapsed time into _currentTime and calls
 * _fire once it passes FireRate, and _fire resets the timer. Escape or gamepad Back clears the
 * score and shows a new main menu.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using GarageGames.Torque.Core;
using GarageGames.Torque.MathUtil;
using GarageGames.Torque.Sim;
using GarageGames.Torque.Platform;
using GarageGames.Torque.T2D;
using Microsoft.Xna.Framework.Input;
using GarageGames.Torque.GUI;
using Microsoft.Xna.Framework.Graphics;
using GarageGames.Torque.XNA;
using GarageGames.Torque.Util;


//This is a basic component that moves the object with stick or keys and turns it toward its movement


namespace StarterGame2D
{
    /// <summary>
    /// Marks the type and its attributed properties for the Torque XML schema, with each
    /// DefaultValue string as the default.
    /// </summary>
    [TorqueXmlSchemaType]
    public class in_AlignToMovement : TorqueComponent, ITickObject
    {

        /// <summary>
        /// Owner cached in _OnRegister; it is the same object that SceneObject returns.
        /// </summary>
        private T2DSceneObject _sceneObject;
        /// <summary>
        /// Controller index of player 1, used both to name the gamepad device and to look up the
        /// player.
        /// </summary>
        private int _player;

        /// <summary>Input controls</summary>
        private Keys _kbControlForward;
        /// <summary>Input controls</summary>
        private Keys _kbControlLeft;
        /// <summary>Input controls</summary>
        private Keys _kbControlBack;
        /// <summary>Input controls</summary>
        private Keys _kbControlRight;
        /// <summary>Input controls</summary>
        private Keys _kbControlFire;

        // Our acceleration
        private float _acceleration;

        // A projectile if there is one
        private T2DSceneObject _projectile;

        /// <summary>
        /// Looked up by the name "Camera" at registration and used only when AttachCamera is true.
        /// </summary>
        private T2DSceneCamera _mainCamera;

        // The floating time between fire
        private float _fireRate;

        // How strong is our projectile speed
        private float _projectileSpeed;

        // How long (curret) before we shoot
        private float _currentTime;

        /// <summary>
        /// When false, ProcessTick never fires, even while the fire input is held.
        /// </summary>
        private bool _shoots;

        /// <summary>
        /// True only between _fireDown and _fireUp, that is, while fire is held.
        /// </summary>
        private bool _enabled = false;

        private bool _attachCamera;

        /// <summary>
        /// Returns null if the owner is not a T2DSceneObject.
        /// </summary>
        public T2DSceneObject SceneObject
        {
            get
            {
                return base.Owner as T2DSceneObject;
            }

        }

        /// <summary>
        /// The key properties are read only in _OnRegister, so changing them after registration
        /// does not rebind input.
        /// </summary>
        [TorqueXmlSchemaType(DefaultValue = "W")]
        public Keys Forward
        {
            get
            {
                return _kbControlForward;
            }
            set
            {
                _kbControlForward = value;
            }
        }

        [TorqueXmlSchemaType(DefaultValue = "A")]
        public Keys Left
        {
            get
            {
                return _kbControlLeft;
            }
            set
            {
                _kbControlLeft = value;
            }
        }

        [TorqueXmlSchemaType(DefaultValue = "S")]
        public Keys Back
        {
            get
            {
                return _kbControlBack;
            }
            set
            {
                _kbControlBack = value;
            }
        }

        [TorqueXmlSchemaType(DefaultValue = "D")]
        public Keys Right
        {
            get
            {
                return _kbControlRight;
            }
            set
            {
                _kbControlRight = value;
            }
        }


        /// <summary>
        /// Acceleration of our object.
        /// </summary>
        [TorqueXmlSchemaType(DefaultValue = "20")]
        public float Acceleration
        {
            get
            {
                return _acceleration;
            }
            set
            {
                _acceleration = value;
            }
        }

        /// <summary>
        /// Do we continually shoot once its held down?
        /// </summary>
        [TorqueXmlSchemaType(DefaultValue = "true")]
        public bool Shoots
        {
            get
            {
                return _shoots;
            }
            set
            {
                _shoots = value;
            }
        }

        /// <summary>
        /// What to shoot out
        /// </summary>
        public T2DSceneObject Projectile
        {
            get
            {
                return _projectile;
            }
            set
            {
                _projectile = value;
            }
        }

        /// <summary>
        /// In delta floating time how long do we wait until we can shoot again.
        /// </summary>
        [TorqueXmlSchemaType(DefaultValue = "2")]
        public float FireRate
        {
            // Compared against _currentTime, which grows by dt each tick, so it is in the same
            // units as dt.
            get
            {
                return _fireRate;
            }

            set
            {
                _fireRate = value;
            }
        }

        /// <summary>
        /// How strong is our projectile speed
        /// </summary>
        [TorqueXmlSchemaType(DefaultValue = "120")]
        public float ProjectileSpeed
        {
            get
            {
                return _projectileSpeed;
            }

            set
            {
                _projectileSpeed = value;
            }
        }

        [TorqueXmlSchemaType(DefaultValue = "Space")]
        public Keys FireKey
        {
            get
            {
                return _kbControlFire;
            }
            set
            {
                _kbControlFire = value;
            }
        }

        /// <summary>
        /// Do we use the  Camera
        /// </summary>
        [TorqueXmlSchemaType(DefaultValue = "false")]
        public bool AttachCamera
        {
            get
            {
                return _attachCamera;
            }
            set
            {
                _attachCamera = value;
            }
        }

        public virtual void ProcessTick(Move move, float dt)
        {

            // Dead zone of 0.05 on each axis; inside it the object stops, and its rotation keeps
            // the last direction of travel.
            if ((move.Sticks[0].X > 0.05f || move.Sticks[0].Y > 0.05f || move.Sticks[0].X < -0.05f || move.Sticks[0].Y < -0.05f))
            {
                // Rotation is set from raw stick input, so the object faces the way it is pushed.
                _sceneObject.Rotation = T2DVectorUtil.AngleFromInput(new Vector2(move.Sticks[0].X, move.Sticks[0].Y));

                // Acceleration acts as a speed scale: stick (0.5, 1) with Acceleration 20 gives
                // velocity (10, -20).
                _sceneObject.Physics.Velocity = new Vector2(move.Sticks[0].X, -move.Sticks[0].Y) * _acceleration;   //inverted Y axis when multiplied by negative one

                // The camera follows only while the stick is outside the dead zone, which is also
                // when the object moves.
                if (_attachCamera)
                    _mainCamera.SetPosition(_sceneObject.Position, true);
            }
            else
            {
                // Velocity drops to zero at once, with no coasting.
                _sceneObject.Physics.Velocity = new Vector2(0, 0);
            }

            if (_enabled && _shoots)
            {
                // Time only accumulates while fire is held; with FireRate 2, a shot comes each
                // time more than 2 has built up since the last one.
                _currentTime += dt;
                if (_currentTime > _fireRate)
                {
                    _fire();
                }
            }
        }

        public virtual void InterpolateTick(float k)
        {
        }

        /// <summary>
        /// Copies each configurable property onto obj and assumes it is an in_AlignToMovement;
        /// Projectile is assigned by reference, so copies share one template, and runtime state
        /// such as _currentTime and _enabled is not copied.
        /// </summary>
        public override void CopyTo(TorqueComponent obj)
        {
            base.CopyTo(obj);
            in_AlignToMovement move = obj as in_AlignToMovement;
            move.Forward = Forward;
            move.Left = Left;
            move.Back = Back;
            move.Right = Right;
            move.Acceleration = Acceleration;
            move.Shoots = Shoots;
            move.Projectile = Projectile;
            move.ProjectileSpeed = ProjectileSpeed;
            move.FireRate = FireRate;
            move.FireKey = FireKey;
            move.AttachCamera = AttachCamera;
        }

        /// <summary>
        /// Registers for Clock ticks.
        /// </summary>
        /// <param name="owner"></param>
        /// <returns></returns>
        protected override bool _OnRegister(TorqueObject owner)
        {
            // Registration fails for owners that are not T2DSceneObject, so no input is bound and
            // no tick callback is added.
            if (!base._OnRegister(owner) || !(owner is T2DSceneObject))
                return false;
            _sceneObject = (T2DSceneObject)owner;           

            // Setup main camera
            _mainCamera = TorqueObjectDatabase.Instance.FindObject<T2DSceneCamera>("Camera");

            _player = Game.Instance.Player1ControllerIndex;

            // Assign this player to control the object.
            PlayerManager.Instance.GetPlayer(_player).ControlObject = this.SceneObject;

            // Setup the player placeholder
            InputMap playerInput = new InputMap();

            // A negative result means no such device, and the bindings for it are skipped.
            int pad1 = InputManager.Instance.FindDevice("gamepad" + _player);

            int keyboard = InputManager.Instance.FindDevice("keyboard");
    
            if (pad1 >= 0)
             {
                // Both thumb axes feed stick 0, which ProcessTick reads as move.Sticks[0].
                playerInput.BindMove(pad1, (int)XGamePadDevice.GamePadObjects.LeftThumbX, MoveMapTypes.StickAnalogHorizontal, 0);                   
                playerInput.BindMove(pad1, (int)XGamePadDevice.GamePadObjects.LeftThumbY, MoveMapTypes.StickAnalogVertical, 0);
                 
                // Press starts firing and release stops it, through _fireDown and _fireUp.
                playerInput.BindCommand(pad1, (int)XGamePadDevice.GamePadObjects.A,
                    _fireDown,
                    _fireUp);

                playerInput.BindCommand(pad1, (int)XGamePadDevice.GamePadObjects.Back, _doneHere, null);
            }

            if (keyboard >= 0)
            {
                // The four keys drive the same stick 0 as digital directions, so keyboard and
                // gamepad share ProcessTick's path.
                playerInput.BindMove(keyboard, (int)_kbControlForward, MoveMapTypes.StickDigitalUp, 0);
                playerInput.BindMove(keyboard, (int)_kbControlLeft, MoveMapTypes.StickDigitalLeft, 0);
                playerInput.BindMove(keyboard, (int)_kbControlBack, MoveMapTypes.StickDigitalDown, 0);
                playerInput.BindMove(keyboard, (int)_kbControlRight, MoveMapTypes.StickDigitalRight, 0);
                playerInput.BindCommand(keyboard, (int)_kbControlFire,
                    _fireDown,
                    _fireUp);

                playerInput.BindCommand(keyboard, (int)Keys.Escape, _doneHere, null);
            }          


            // Replaces the player's input map with this one.
            PlayerManager.Instance.GetPlayer(_player).InputMap = playerInput;            

            // Tell the runtime that this should be processed
            ProcessList.Instance.AddTickCallback(base.Owner, this);
            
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

        private void _fireDown()
        {
            // Preloads the timer to FireRate, so the next tick adds dt, passes the > test and
            // fires at once.
            _currentTime = FireRate;
            _enabled = true;
        }

        private void _fireUp()
        {
            _enabled = false;
        }

        private void _doneHere()
        {
            // Clears the score, then builds a GuiMainMenu whose constructor rebinds menu input,
            // restores the fixed step and starts the music.
            Game.Instance.PlayerScore = 0;
            GuiMainMenu mainMenu = new GuiMainMenu();
            GUICanvas.Instance.SetContentControl(mainMenu);
        }

        private void _fire()
        {
            // With no projectile set nothing spawns and the timer is not reset, so ProcessTick
            // calls this on every tick while fire is held.
            if (_projectile != null)
            {
                // Make a copy and add the clone.
                T2DSceneObject sceneObject = _projectile.Clone() as T2DSceneObject;

                sceneObject.Rotation = this._sceneObject.Rotation;
                sceneObject.Position = this._sceneObject.Position;
                // Velocity follows the shooter's current rotation, which ProcessTick last set from
                // stick input, scaled by ProjectileSpeed.
                sceneObject.Physics.Velocity = T2DVectorUtil.VectorFromAngle(_sceneObject.Rotation) * _projectileSpeed;

                // Register the missle as a game object.
                TorqueObjectDatabase.Instance.Register(sceneObject);

                // Reset the timer
                _currentTime = 0;
            }
        }        
    }           
}
