/*
 * Sets a 2D scene object's facing and launch velocity once, when the component is registered. The
 * owner's rotation comes from FireAngle, and its physics velocity is the direction vector for
 * Angle scaled by Speed. Nothing runs per tick, so changing these properties after registration
 * does not affect an object that is already in the scene.
 */
using System;
using System.Collections.Generic;

using GarageGames.Torque.XNA;
using GarageGames.Torque.Util;
using GarageGames.Torque.MathUtil;
using GarageGames.Torque.Core;
using GarageGames.Torque.T2D;
using GarageGames.Torque.Sim;

using Microsoft.Xna.Framework;

namespace StarterGame2D
{
    /// <summary>
    /// The physics dependency is declared because registration writes Physics.Velocity on the
    /// owner.
    /// </summary>
    [TorqueXmlSchemaType()]
    [TorqueXmlSchemaDependency(Type = typeof(T2DPhysicsComponent))]
    public class ai_DirectVelocity: TorqueComponent
    {
        #region Fields + Props

        T2DSceneObject _sceneObject;

        float _angle;
        float _fireAngle;
        float _speed;

        public T2DSceneObject SceneObject
        {
            get { return Owner as T2DSceneObject; }
        }

        [TorqueXmlSchemaType(DefaultValue = "0")]
        public float Angle
        {
            get { return _angle; }
            set { _angle = value; }
        }

        [TorqueXmlSchemaType(DefaultValue = "0")]
        public float FireAngle
        {
            get { return _fireAngle; }
            set { _fireAngle = value; }
        }

        [TorqueXmlSchemaType(DefaultValue = "10")]
        public float Speed
        {
            get { return _speed; }
            set { _speed = value; }
        }
        #endregion

        /// <summary>
        /// Copies the three launch settings onto a clone, so each registered clone starts with the
        /// same heading and speed. The target must be an ai_DirectVelocity, since it is cast with
        /// as and used directly.
        /// </summary>
        public override void CopyTo(TorqueComponent obj)
        {
            base.CopyTo(obj);

            ai_DirectVelocity directVelocity = obj as ai_DirectVelocity;

            directVelocity.Angle = Angle;
            directVelocity.FireAngle = FireAngle;
            directVelocity.Speed = Speed;
        }

        protected override bool _OnRegister(TorqueObject owner)
        {
            // A false result keeps the component from registering when its owner is not a 2D scene
            // object.
            if (!base._OnRegister(owner) || !(owner is T2DSceneObject))
                 return false;

             _sceneObject = (T2DSceneObject)owner;

            _sceneObject.Rotation = _fireAngle;
            // Angle only sets the direction of travel, while FireAngle sets the facing, so the two
            // can differ. With the default Speed of 10, each component of the direction vector is
            // multiplied by 10.
            _sceneObject.Physics.Velocity = T2DVectorUtil.VectorFromAngle(_angle) * _speed;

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
    }
}
