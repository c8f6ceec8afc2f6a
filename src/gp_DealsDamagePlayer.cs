/*
 * A Torque X component that makes its owner a source of damage against player objects. On
 * registration it hooks the owner's collision callback to miscDelegates.DoDamagePlayer. That
 * handler reads PlayerHitPoints and CollisionEffect from this component to damage a
 * gp_TakesDamagePlayer target and to spawn an impact effect. DeleteOnHit decides whether the
 * engine's KillCollision resolver is installed as well.
 */
using System;
using System.Collections.Generic;
using GarageGames.Torque.T2D;
using GarageGames.Torque.Core;
using GarageGames.Torque.Sim;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;

namespace StarterGame2D
{
    [TorqueXmlSchemaDependency(Type = typeof(T2DCollisionComponent))]
    [TorqueXmlSchemaType()]
    public class gp_DealsDamagePlayer : TorqueComponent
    {
        private T2DSceneObject _sceneObject;

        /// <summary>
        /// Damage taken from the player's health per hit, read by miscDelegates.ApplyDamagePlayer.
        /// </summary>
        private int _playerHitPoints;

        private T2DSceneObject _collisionEffect;

        private bool _deleteOnHit = true;

        public T2DSceneObject SceneObject
        {
            get { return (Owner as T2DSceneObject); }
        }

        [TorqueXmlSchemaType(DefaultValue = "1")]
        public int PlayerHitPoints
        {
            get { return _playerHitPoints; }
            set { _playerHitPoints = value; }
        }

        public T2DSceneObject CollisionEffect
        {
            get { return _collisionEffect; }
            set { _collisionEffect = value; }
        }

        [TorqueXmlSchemaType(DefaultValue = "true")]
        public bool DeleteOnHit
        {
            get { return _deleteOnHit; }
            set { _deleteOnHit = value; }
        }

        public override void CopyTo(TorqueComponent obj)
        {
            base.CopyTo(obj);
            gp_DealsDamagePlayer exportObj = obj as gp_DealsDamagePlayer;
            exportObj.PlayerHitPoints = PlayerHitPoints;
            exportObj.CollisionEffect = CollisionEffect;
            exportObj.DeleteOnHit = DeleteOnHit;
        }

        protected override bool _OnRegister(TorqueObject owner)
        {
            if (!(base._OnRegister(owner) && owner is T2DSceneObject)) return false;

            _sceneObject = (T2DSceneObject)owner;

            // _deleteOnHit is read only here, so changing DeleteOnHit after registration does not
            // change the resolver; when false, the owner's existing resolver stays.
            if (_deleteOnHit)
            {
                _sceneObject.Collision.ResolveCollision = T2DPhysicsComponent.KillCollision;
            }

            // This assignment replaces any OnCollision handler already set on the owner. The owner
            // needs a collision component, as the schema dependency on T2DCollisionComponent
            // declares.
            _sceneObject.Collision.OnCollision = miscDelegates.DoDamagePlayer;

            return true;
        }

        protected override void _OnUnregister() { base._OnUnregister(); }

        protected override void _RegisterInterfaces(TorqueObject owner) { base._RegisterInterfaces(owner); }
    }

}
