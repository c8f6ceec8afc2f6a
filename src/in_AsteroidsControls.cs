/*
 * Steers the owning scene object by rotation and by thrust along its facing, and fires projectiles
 * while the fire button is held. On registration it makes the owner Player 1's control object and
 * installs a new input map. That map binds the left stick or four keys to movement, A or a key to
 * fire, and Back or Escape to a return to the main menu. ProcessTick turns each move into angular
 * velocity and thrust, can keep the camera on the object, and counts time between shots. The fire
 * callbacks only toggle a flag; the shooting itself happens in ProcessTick.
 */
using System;
using System.Collections.Generic;
using GarageGames.Torque.Core;
using GarageGames.Torque.GUI;
using GarageGames.Torque.MathUtil;
using GarageGames.Torque.Sim;
using GarageGames.Torque.T2D;
using GarageGames.Torque.XNA;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace StarterGame2D
{
    [TorqueXmlSchemaType]
    public class in_AsteroidsControls : TorqueComponent, ITickObject
    {
        #region Expicit Instance Variables

        /// <summary>
        /// Owner cached at registration and used for camera placement and projectile spawning.
        /// </summary>
        private T2DSceneObject _sceneObject;

        /// <summary>
        /// Player 1's controller index, used both to pick the gamepad device and to find the
        /// PlayerManager player.
        /// </summary>
        private int _player;

        private Keys _kbControlForward;

        private Keys _kbControlLeft;

        private Keys _kbControlBack;
        private Keys _kbControlRight;
        private Keys _kbControlFire;

        private float _acceleration;
        private float _turnSpeed;
        private bool _shoots = true;
        private T2DSceneObject _projectile;
        private T2DSceneCamera _mainCamera;
        /// <summary>
        /// Seconds between shots, not shots per second: a projectile fires once _currentTime
        /// exceeds this value.
        /// </summary>
        private float _fireRate;
        private float _projectileSpeed;
        /// <summary>
        /// Seconds accumulated since the last shot while firing is enabled.
        /// </summary>
        private float _currentTime;
        /// <summary>
        /// True while the fire button is held. _fireDown sets it and _fireUp clears it.
        /// </summary>
        private bool _enabled;
        private bool _attachCamera;

        #endregion 
        #region Constructor, Finalizer

        /// <summary>
        /// Standard constructor
        /// </summary>
        public in_AsteroidsControls()
        {
            // No additional members have been added
        }
        public T2DSceneObject SceneObject
        {
            get { return Owner as T2DSceneObject; }
        } 
#region Accessors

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
        [TorqueXmlSchemaType(DefaultValue = "20")]
        public float Acceleration
        {
            get { return _acceleration; }
            set { _acceleration = value; }
        }
        [TorqueXmlSchemaType(DefaultValue = "50")]
        public float TurnSpeed
        {
            get { return _turnSpeed; }
            set { _turnSpeed = value; }
        }
        [TorqueXmlSchemaType(DefaultValue = "true")]
        public bool Shoots
        {
            get { return _shoots; }
            set { _shoots = value; }
        }
        public T2DSceneObject Projectile
        {
            get { return _projectile; }
            set { _projectile = value; }
        }
        [TorqueXmlSchemaType(DefaultValue = "2")]
        public float FireRate
        {
            get {return _fireRate;}
            set { _fireRate = value; }
        }
        [TorqueXmlSchemaType(DefaultValue = "120")]
        public float ProjectileSpeed
        {
            get { return _projectileSpeed; }
            set { _projectileSpeed = value; }
        }
        [TorqueXmlSchemaType(DefaultValue = "Space")]
        public Keys FireKey
        {
            get { return _kbControlFire; }
            set { _kbControlFire = value; }
        }
        [TorqueXmlSchemaType(DefaultValue = "false")]
        public bool AttachCamera
        {
            get { return _attachCamera; }
            set { _attachCamera = value; }
        }
        #endregion

#endregion

        #region ITickObject Methods

        public virtual void ProcessTick(Move move, float dt)
        {
            // When no move is supplied, steering and the camera are skipped but the fire timer
            // still runs.
            if (move != null)
            {
                // Stick X sets the turn rate directly rather than accelerating it. For example, X
                // = 1 with TurnSpeed 50 gives 50, and releasing the stick stops the turn at once.
                SceneObject.Physics.AngularVelocity = move.Sticks[0].X * _turnSpeed;
                Vector2 dir = T2DVectorUtil.VectorFromAngle(SceneObject.Rotation);
                // Thrust accumulates velocity along the facing. For example, Y = 1, Acceleration
                // 20 and dt 0.016 add 0.32 per tick, and a negative Y slows or reverses the
                // object.
                SceneObject.Physics.Velocity += move.Sticks[0].Y * _acceleration * dt * dir;

                // _mainCamera is the object named Camera, found at registration.
                if (_attachCamera)
                    _mainCamera.SetPosition(_sceneObject.Position, true);
            }
            if (_enabled && _shoots)
            {
                _currentTime += dt;
                // Example with FireRate 2: _fireDown primes the timer to 2, so the first tick
                // after the press exceeds it and fires at once. When a projectile template is set,
                // the timer then restarts from 0, and the next shot comes after just over 2
                // seconds of holding.
                if (_currentTime > _fireRate)
                {
                    _fire();
                }

            }
        }

        public virtual void InterpolateTick(float k)
        {
        }


        #endregion

        #region Torque Component Methods

        public override void CopyTo(TorqueComponent obj)
        {
            base.CopyTo(obj);

            in_AsteroidsControls otherObj = obj as in_AsteroidsControls;
            otherObj.Forward = Forward;
            otherObj.Left = Left;
            otherObj.Back = Back;
            otherObj.Right = Right;
            otherObj.Acceleration = Acceleration;
            otherObj.TurnSpeed = TurnSpeed;
            otherObj.Shoots = Shoots;
            otherObj.Projectile = Projectile;
            otherObj.ProjectileSpeed = ProjectileSpeed;
            otherObj.FireRate = FireRate;
            otherObj.FireKey = FireKey;
            otherObj.AttachCamera = AttachCamera;

        }
        #endregion
        #region Component Instantiation and Network Methods

        protected override bool _OnRegister(TorqueObject owner)
        {
            // Base level installation
            if (!base._OnRegister(owner) || !(owner is T2DSceneObject))
                return false;
            _sceneObject = (T2DSceneObject)owner;

            // Attach the player to this object
            _mainCamera = TorqueObjectDatabase.Instance.
FindObject<T2DSceneCamera>("Camera");


            // Routes moves from Player 1's input to the owner.
            _player = Game.Instance.Player1ControllerIndex;            // Create an input map for this component instance and bind it to the torque player instance
            PlayerManager.Instance.GetPlayer(_player).ControlObject = SceneObject;
            // A new map is assigned as the player's whole input map at the end of registration, so
            // only the bindings made here stay active for that player.
            InputMap imap = new InputMap();
// Each lookup is checked for a negative index, so each block binds only the devices that were
// found. With controller index 0, the gamepad is looked up as gamepad0.
Int32 gamepad = InputManager.Instance.FindDevice("gamepad" + _player);
Int32 keyboard = InputManager.Instance.FindDevice("keyboard");

if (gamepad >= 0)
            {
            // Map thumbstick movement to control movement    
            imap.BindMove(gamepad, (int)XGamePadDevice.GamePadObjects.LeftThumbX, MoveMapTypes.StickAnalogHorizontal, 0.0f);
            // The left stick axes fill the analog stick that ProcessTick reads as Sticks[0].
            imap.BindMove(gamepad, (int)XGamePadDevice.GamePadObjects.LeftThumbY, MoveMapTypes.StickAnalogVertical, 0.0f);

                // Bind make command
            imap.BindCommand(gamepad, (int)XGamePadDevice.GamePadObjects.A, _fireDown, _fireUp);
            // Back has only a make callback, so a press returns to the main menu.
            imap.BindCommand(gamepad, (int)XGamePadDevice.GamePadObjects.Back,
 _doneHere, null);
            }


if (keyboard >= 0)
            {
            // Digital key presses drive the same stick as the gamepad, so ProcessTick handles both
            // devices with one code path.
            imap.BindMove(keyboard, (int)_kbControlForward, MoveMapTypes.StickDigitalUp, 0.0f);
            imap.BindMove(keyboard, (int)_kbControlLeft, MoveMapTypes.StickDigitalLeft, 0.0f);
            imap.BindMove(keyboard, (int)_kbControlBack, MoveMapTypes.StickDigitalDown, 0.0f);
            imap.BindMove(keyboard, (int)_kbControlRight, MoveMapTypes.StickDigitalRight, 0.0f);

                //Bind make command
            imap.BindCommand(keyboard, (int)_kbControlFire, _fireDown, _fireUp);
            imap.BindCommand(keyboard, (int)Keys.Escape, _doneHere, null);
            }
                // Do it!
PlayerManager.Instance.GetPlayer(_player).InputMap = imap;

// Without this callback ProcessTick would never run, so neither steering nor firing would work.
ProcessList.Instance.AddTickCallback(Owner, this);
            return true;
        }






        /// <summary>
        /// Prepares this component instance for destruction
        /// </summary>
        protected override void _OnUnregister()
        {
            // There is nothing special we need to do here so let the base class handle it
            base._OnUnregister();
        }
        
        /// <summary>
        /// Register any interfaces exported by in_AsteroidsControls components
        /// </summary>
        /// <param name="owner">SimObject owner of this component instance</param>
        protected override void _RegisterInterfaces(TorqueObject owner)
        {
            base._RegisterInterfaces(owner);
        }

        private void _doneHere()
        {
            // The score is cleared before the menu replaces the game view.
            Game.Instance.PlayerScore = 0;

            GuiMainMenu mainMenu = new GuiMainMenu();
            GUICanvas.Instance.SetContentControl(mainMenu);

        }
        private void _fireDown()
        {
            // Primes the timer at the interval, so the first shot fires on the next tick instead
            // of after a full FireRate wait.
            _currentTime = _fireRate;
            _enabled = true;
        }
        private void _fireUp()
        {
          // Stops firing but keeps _currentTime, which the next press overwrites.
          _enabled = false;
        }

        private void _fire()
        {

            // With no Projectile set, nothing spawns and the timer is not reset.
            if (_projectile != null)
            {
                T2DSceneObject proj = _projectile.Clone() as T2DSceneObject;
                proj.Rotation = _sceneObject.Rotation;
                proj.Position = _sceneObject.Position;
                // The projectile's velocity comes from the ship's facing alone; the ship's own
                // velocity is not added.
                proj.Physics.Velocity = 
T2DVectorUtil.VectorFromAngle(_sceneObject.Rotation) * _projectileSpeed;

                TorqueObjectDatabase.Instance.Register(proj);
                _currentTime = 0;
            }

        }
        #endregion
    }
}
