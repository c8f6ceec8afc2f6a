/*
 * Marks a scene object as dealing damage to the player in the corona mode. Registration installs
 * miscDelegates.DoDamagePlayerCorona as the collision callback. When DeleteOnHit is set, it also
 * installs the kill-collision resolver. PlayerHitPoints and CollisionEffect are only stored and
 * copied here, alongside the DeleteOnHit switch.
 */
using System;
using System.Collections.Generic;

using GarageGames.Torque.XNA;
using GarageGames.Torque.Util;
using GarageGames.Torque.MathUtil;
using GarageGames.Torque.Core;
using GarageGames.Torque.T2D;
using GarageGames.Torque.T3D;
using GarageGames.Torque.Sim;
using GarageGames.Torque.SceneGraph;
using GarageGames.Torque.Platform;
using GarageGames.Torque.Serialization;

using GarageGames.Torque.GameUtil;
using GarageGames.Torque.Materials;

using GarageGames.Torque.GUI;

using Microsoft.Xna.Framework;

namespace StarterGame2D
{
    /// <summary>
    /// The collision dependency is declared because registration writes the owner's collision
    /// resolver and callback.
    /// </summary>
    [TorqueXmlSchemaDependency(Type = typeof(T2DCollisionComponent))]
    [TorqueXmlSchemaType()]
    public class gp_DealsDamagePlayerCorona : TorqueComponent
    {
        #region Fields and props

        T2DSceneObject _sceneObject;

        public T2DSceneObject SceneObject
        {
            get
            {
                return Owner as T2DSceneObject;
            }
        }

        int _playerHitPoints;
        [TorqueXmlSchemaType(DefaultValue = "1")]
        public int PlayerHitPoints
        {
            get
            {
                return _playerHitPoints;
            }
            set
            {
                _playerHitPoints = value;
            }
        }

        T2DSceneObject _collisionEffect;
        public T2DSceneObject CollisionEffect
        {
            get
            {
                return _collisionEffect;
            }
            set
            {
                _collisionEffect = value;
            }
        }

        /// <summary>
        /// Defaults to true in code as well as in the schema, so the kill resolver is installed
        /// unless it is turned off.
        /// </summary>
        bool _deleteOnHit = true;
        [TorqueXmlSchemaType(DefaultValue = "true")]
        public bool DeleteOnHit
        {
            get
            {
                return _deleteOnHit;
            }
            set
            {
                _deleteOnHit = value;
            }
        }

        #endregion

        /// <summary>
        /// Copies all three settings. CollisionEffect is shared by reference among clones.
        /// </summary>
        public override void CopyTo(TorqueComponent obj)
        {
            base.CopyTo(obj);


            gp_DealsDamagePlayerCorona damage = obj as gp_DealsDamagePlayerCorona;

            damage.PlayerHitPoints = PlayerHitPoints;
            damage.CollisionEffect = CollisionEffect;
            damage.DeleteOnHit = DeleteOnHit;
        }


        protected override bool _OnRegister(TorqueObject owner)
        {
            if (!base._OnRegister(owner) || !(owner is T2DSceneObject))
                return false;

            _sceneObject = (T2DSceneObject)owner;

            // Skipped when DeleteOnHit is false, leaving the resolver the collision component
            // already had.
            if (_deleteOnHit)
            {
                _sceneObject.Collision.ResolveCollision = T2DPhysicsComponent.KillCollision;
            }

            // Replaces any earlier OnCollision handler, so an owner that also carries
            // gp_DealsDamage keeps whichever of the two registered last.
            _sceneObject.Collision.OnCollision = miscDelegates.DoDamagePlayerCorona;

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
