/*
 * Two ticking AI components that steer their owner scene object toward a Target object.
 * ai_MoveTowards rewrites the owner's physics velocity to head for the target. ai_FaceObject turns
 * the owner toward it at a fixed angular rate and uses angleDiff to choose the shorter way round.
 * Both cache the owner and add themselves to the process list's tick callbacks in _OnRegister, and
 * both skip their tick while Enable is false. Target must be set before ticking starts with Enable
 * true, because its Position is read on every tick.
 */
using System;
using System.Collections.Generic;
using GarageGames.Torque.T2D;
using GarageGames.Torque.Core;
using GarageGames.Torque.Sim;
using Microsoft.Xna.Framework;



namespace StarterGame2D
{
    [TorqueXmlSchemaType()]
    public class ai_MoveTowards : TorqueComponent, ITickObject
    {
        private T2DSceneObject _sceneObject;

        /// <summary>
        /// Object to chase; CopyTo hands the reference on, so copies chase the same object.
        /// </summary>
        private T2DSceneObject _target;
        private float _speed;

        public T2DSceneObject SceneObject
        {
            get { return (Owner as T2DSceneObject); }
        }

        public T2DSceneObject Target
        {
            get { return _target; }
            set { _target = value; }
        }

        [TorqueXmlSchemaType(DefaultValue = "10")]
        public float Speed
        {
            get { return _speed; }
            set { _speed = value; }
        }

        private bool _enable = true;

        [TorqueXmlSchemaType(DefaultValue = "true")]
        public bool Enable
        {
            get { return _enable; }
            set { _enable = value; }
        }

        public virtual void ProcessTick(Move move, float dt)
        {

            // Disabling leaves the last velocity in place rather than stopping the owner.
            if (!_enable) return;
            // Velocity is computed afresh each tick from the current positions, so it follows a
            // moving target and replaces whatever velocity the owner had.
            _sceneObject.Physics.Velocity = T2DVectorUtil.VelocityFromTarget(_sceneObject.Position, _target.Position, _speed);
        }

        public virtual void InterpolateTick(float k) { }

        public override void CopyTo(TorqueComponent obj)
        {
            base.CopyTo(obj);
            ai_MoveTowards exportObj = obj as ai_MoveTowards;
            exportObj.Target = Target;
            exportObj.Speed = Speed;
            exportObj.Enable = Enable;
        }

        protected override bool _OnRegister(TorqueObject owner)
        {
            if (!base._OnRegister(owner) || !(owner is T2DSceneObject)) return false;

            _sceneObject = (T2DSceneObject)owner;
            // Registers this component so its tick methods are called for the owner.
            ProcessList.Instance.AddTickCallback(this.Owner, this);

            return true;
        }

        protected override void _OnUnregister() { base._OnUnregister(); }

        protected override void _RegisterInterfaces(TorqueObject owner) { base._RegisterInterfaces(owner); }
    }

    [TorqueXmlSchemaType()]
    public class ai_FaceObject : TorqueComponent, ITickObject
    {
        private T2DSceneObject _sceneObject;

        private T2DSceneObject _target;
        /// <summary>
        /// Turn rate in degrees per second; each tick turns by RotateSpeed * dt.
        /// </summary>
        private float _rotateSpeed;
        /// <summary>
        /// Added to the owner's rotation before the comparison, so the owner settles with Rotation
        /// + RotateOffset pointing at the target.
        /// </summary>
        private float _rotateOffset;

        public T2DSceneObject SceneObject
        {
            get { return (Owner as T2DSceneObject); }
        }

        public T2DSceneObject Target
        {
            get { return _target; }
            set { _target = value; }
        }

        [TorqueXmlSchemaType(DefaultValue = "90")]
        public float RotateSpeed
        {
            get { return _rotateSpeed; }
            set { _rotateSpeed = value; }
        }

        [TorqueXmlSchemaType(DefaultValue = "0")]
        public float RotateOffset
        {
            get { return _rotateOffset; }
            set { _rotateOffset = value; }
        }

        private bool _enable = true;

        [TorqueXmlSchemaType(DefaultValue = "true")]
        public bool Enable
        {
            get { return _enable; }
            set { _enable = value; }
        }

        public virtual void ProcessTick(Move move, float dt)
        {
            if (!_enable) return;
            float desiredAngle = T2DVectorUtil.AngleFromTarget(_sceneObject.Position, _target.Position);

            // angDiff is current minus desired, wrapped to -180..180. Example: desired 350 and
            // current 10 give -340, wrapped to 20. Because that is positive, rotation decreases
            // and the owner turns back through 0 toward 350.
            float angDiff = angleDiff(desiredAngle, _sceneObject.Rotation + _rotateOffset);

            // Turns are fixed steps of RotateSpeed * dt with no snapping, e.g. 90 * 0.1 = 9
            // degrees, so near the target the heading swings within one step of it. A difference
            // of exactly 0 leaves the rotation unchanged.
            if (angDiff > 0) _sceneObject.Rotation += -(_rotateSpeed * dt);
            if (angDiff < 0) _sceneObject.Rotation += _rotateSpeed * dt;
        }

        public virtual void InterpolateTick(float k) { }

        public override void CopyTo(TorqueComponent obj)
        {
            base.CopyTo(obj);
            ai_FaceObject exportObj = obj as ai_FaceObject;
            exportObj.Target = Target;
            exportObj.RotateSpeed = RotateSpeed;
            exportObj.RotateOffset = RotateOffset;
            exportObj.Enable = Enable;
        }

        protected override bool _OnRegister(TorqueObject owner)
        {
            if (!base._OnRegister(owner) || !(owner is T2DSceneObject)) return false;

            _sceneObject = (T2DSceneObject)owner;
            ProcessList.Instance.AddTickCallback(this.Owner, this);

            return true;
        }

        protected override void _OnUnregister() { base._OnUnregister(); }

        protected override void _RegisterInterfaces(TorqueObject owner) { base._RegisterInterfaces(owner); }

        /// Used to figure out the difference between an angles, in degrees.  Used for fighting with 'greater than 180' and 'negative angle' issues.  

        private float angleDiff(float firstAngle, float secondAngle)
        {
            // Each loop shifts by a full turn until the value lies in -180..180; the bounds
            // themselves are kept, so 180 and -180 come back unchanged.
            float diff = secondAngle - firstAngle;
            while (diff < -180) diff += 360;
            while (diff > 180) diff -= 360;

            return diff;
        }
    }
}
