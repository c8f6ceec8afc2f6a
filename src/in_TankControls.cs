/*
 * Drives a tank-like scene object from one player's gamepad or keyboard and fires cloned
 * projectiles while fire is held. On registration it takes the controller index chosen on the
 * start screen, makes the owner that player's control object, binds stick and key moves into a new
 * input map and adds itself to the tick list. Each tick turns stick 0 into angular velocity and
 * into speed along the current heading, and moves the camera if asked. Fire presses and releases
 * switch the firing flag; the tick adds time and spawns a projectile once the set interval is
 * passed.
 */
using System;
using System.Collections.Generic;
using GarageGames.Torque.Core;
using GarageGames.Torque.Sim;
using GarageGames.Torque.T2D;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework;

namespace StarterGame2D
{
    [TorqueXmlSchemaType]
    public class in_TankControls : TorqueComponent, ITickObject
    {
        #region Variables

        // reference to our sceneobject owner
        private T2DSceneObject _sceneObject;

        /// <summary>
        /// Index of the player and gamepad this component controls, copied from
        /// Game.Instance.Player1ControllerIndex in _OnRegister.
        /// </summary>
        private int _player = 0;

        // keyboard controls
        private Keys _kbControlForward;
        private Keys _kbControlLeft;
        private Keys _kbControlBack;
        private Keys _kbControlRight;
        private Keys _kbControlFire;

        // gamepad controls
        // axis in X and Y deflection is moveForward and 
        // moveLeft in our Move.

        // constant velocity thrust in px/second
        private float _acceleration;

        // constant angular velocity in deg/sec
        private float _turnSpeed;

        // shoot check
        private bool _shoots;

        // projectile (bullet) scene object to be cloned for fire.
        private T2DSceneObject _projectile;

        // camera followed by the tank
        private T2DSceneCamera _mainCamera;

        // overall firerate of projectile
        private float _fireRate;

        // speed of the projectile
        private float _projectileSpeed;

        // our last time fire was pressed
        private float _currentTime = 0;

        public T2DSceneObject SceneObject
        {
            get { return Owner as T2DSceneObject; }
        }

        // properties
        [TorqueXmlSchemaType(DefaultValue ="W")]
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
            get { return _fireRate; }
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

        /// <summary>
        /// Set by _fireDown and cleared by _fireUp, so shots are only counted while the fire input
        /// is held.
        /// </summary>
        private bool _enabled;
        private bool _attachCamera;

        [TorqueXmlSchemaType(DefaultValue = "false")]
        public bool AttachCamera
        {
            get { return _attachCamera; }
            set { _attachCamera = value; }
        }

        #endregion

        #region ITickObject methods

        /// <summary>
        /// Stick X times _turnSpeed gives the turn rate, e.g. X = 1 with TurnSpeed 50 gives an
        /// angular velocity of 50. Stick Y scales the unit heading vector, e.g. Y = 0.5 with
        /// Acceleration 20 gives a speed of 10 along the facing direction.
        /// </summary>
        public virtual void ProcessTick(Move move, float dt)
        {
            if (move != null)
            {
                // turning
                SceneObject.Physics.AngularVelocity = move.Sticks[0].X * _turnSpeed;

                // forward
                Vector2 _direction;
                _direction = GarageGames.Torque.T2D.T2DVectorUtil.VectorFromAngle(SceneObject.Rotation);
                SceneObject.Physics.Velocity = (move.Sticks[0].Y) * _acceleration * _direction;

                // camera
                if (_attachCamera) 
                    _mainCamera.SetPosition(_sceneObject.Position, true);
            }

            // _fireDown sets _currentTime to _fireRate, so adding any positive dt passes the check
            // and the first shot comes on the next tick. After that, with FireRate 2 and ticks of
            // 0.5, the count reaches 0.5, 1.0, 1.5 and 2.0 (not above 2) and fires on the fifth
            // tick at 2.5.
            if (_enabled && _shoots == true)
            {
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

        #endregion

        #region Copy override methods

        /// <summary>
        /// Only the configured properties are copied; the owner, camera, player index, firing flag
        /// and timer are set up again when the clone is registered. The projectile template
        /// reference is shared, not cloned.
        /// </summary>
        public override void CopyTo(TorqueComponent obj)
        {
            // don't forget to call base!
            base.CopyTo(obj);

            in_TankControls cloneObject = obj as in_TankControls;

            cloneObject.Forward = Forward;
            cloneObject.Left = Left;
            cloneObject.Back = Back;
            cloneObject.Right = Right;
            cloneObject.Acceleration = Acceleration;
            cloneObject.TurnSpeed = TurnSpeed;
            cloneObject.Shoots = Shoots;
            cloneObject.Projectile = Projectile;
            cloneObject.ProjectileSpeed = ProjectileSpeed;
            cloneObject.FireRate = FireRate;
            cloneObject.FireKey = FireKey;
            cloneObject.AttachCamera = AttachCamera;
        }

        #endregion

        #region overriden methods

        /// <summary>
        /// Registration fails when the owner is not a T2DSceneObject. The key fields are read here
        /// when the bindings are made, so Forward, FireKey and the others must be set before
        /// registering; later changes do not rebind.
        /// </summary>
        protected override bool _OnRegister(TorqueObject owner)
        {
            if (!base._OnRegister(owner) || !(owner is T2DSceneObject))
                return false;

            _sceneObject = (T2DSceneObject)owner;

            _mainCamera = TorqueObjectDatabase.Instance.FindObject<T2DSceneCamera>("Camera");

            _player = Game.Instance.Player1ControllerIndex;

            // connect and enable the player controller
            PlayerManager.Instance.GetPlayer(_player).ControlObject = SceneObject;

            InputMap iMap = new InputMap();
            // FindDevice returns a negative index when the device is missing; the checks below
            // then skip that device's bindings. Player index 2, for example, looks up "gamepad2".
            int padIndex = InputManager.Instance.FindDevice("gamepad" + _player);
            int kbIndex = InputManager.Instance.FindDevice("keyboard");

            // bind input map actions for the moves
            if (padIndex >= 0)
            {
                // GamePad
                iMap.BindMove(padIndex, (int)XGamePadDevice.GamePadObjects.LeftThumbX,
                              MoveMapTypes.StickAnalogHorizontal, 0);
                // Both analog axes and the four digital keys below feed stick 0, which is the
                // stick ProcessTick reads.
                iMap.BindMove(padIndex, (int)XGamePadDevice.GamePadObjects.LeftThumbY,
                              MoveMapTypes.StickAnalogVertical, 0);

                iMap.BindCommand(padIndex, (int)XGamePadDevice.GamePadObjects.A, _fireDown, _fireUp);
            }

            if (kbIndex >= 0)
            {
                // and now bind these keys
                iMap.BindMove(kbIndex, (int)_kbControlForward, MoveMapTypes.StickDigitalUp, 0);
                iMap.BindMove(kbIndex, (int)_kbControlLeft, MoveMapTypes.StickDigitalLeft, 0);
                iMap.BindMove(kbIndex, (int)_kbControlBack, MoveMapTypes.StickDigitalDown, 0);
                iMap.BindMove(kbIndex, (int)_kbControlRight, MoveMapTypes.StickDigitalRight, 0);

                iMap.BindCommand(kbIndex, (int)_kbControlFire, _fireDown, _fireUp);

                // Escape has only a press handler, so _doneHere runs on key down.
                iMap.BindCommand(kbIndex, (int)Keys.Escape, _doneHere, null);
            }

            // register the map
            PlayerManager.Instance.GetPlayer(_player).InputMap = iMap;

            // following lines of code are the most important! 
            // Without them, no ticks to process - no code to execute! :)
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

        /// <summary>
        /// Resets the score and swaps the canvas content back to the main menu.
        /// </summary>
        private void _doneHere()
        {
            // replay the game by reloading it
            Game.Instance.PlayerScore = 0;
            GuiMainMenu menu = new GuiMainMenu();
            GUICanvas.Instance.SetContentControl(menu);
        }

        private void _fireDown()
        {
            _currentTime = _fireRate;
            _enabled = true;
        }

        private void _fireUp()
        {
            _enabled = false;
        }

        /// <summary>
        /// Each shot clones the template, puts it at the tank's position and rotation, and gives it
        /// a velocity of ProjectileSpeed along the heading, e.g. 120 along the facing direction.
        /// Registering the clone adds it to the scene. The timer is reset only when a shot is made,
        /// so with no template it keeps growing and nothing is fired.
        /// </summary>
        private void _fire()
        {
            if (_projectile != null)
            {
                T2DSceneObject projectile = _projectile.Clone() as T2DSceneObject;
                projectile.Rotation = _sceneObject.Rotation;
                projectile.Position = _sceneObject.Position;
                projectile.Physics.Velocity = T2DVectorUtil.VectorFromAngle(_sceneObject.Rotation) * _projectileSpeed;
                TorqueObjectDatabase.Instance.Register(projectile);
                _currentTime = 0;
            }
        }
        #endregion
    }
}
