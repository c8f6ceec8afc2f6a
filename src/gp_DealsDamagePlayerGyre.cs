using System;
using System.Collections.Generic;
using GarageGames.Torque.Core;
using GarageGames.Torque.Serialization;
using GarageGames.Torque.GUI;
using GarageGames.Torque.MathUtil;
using GarageGames.Torque.GameUtil;
using GarageGames.Torque.T2D;
using GarageGames.Torque.Sim;
using GarageGames.Torque.Util;
using Microsoft.Xna.Framework;

namespace StarterGame2D
{
	/// <summary>
	/// Damage dealing component for the player ship
	/// </summary>
	[TorqueXmlSchemaType]
	[TorqueXmlSchemaDependency(Type = typeof(T2DCollisionComponent))]
	public class gp_DealsDamagePlayerGyre : TorqueComponent
	{
		#region Private Members

		T2DSceneObject _sceneObject;
		int _playerHitPoints;
		T2DSceneObject _collisionEffect;
		bool _deleteOnHit = true;

		#endregion

		#region Properties

		/// <summary>
		/// The owner scene object
		/// </summary>
		public T2DSceneObject SceneObject
		{
			// Resolves the owner on each call instead of using the field, so it returns null
			// before registration or when the owner is not a T2DSceneObject.
			get { return Owner as T2DSceneObject; }
		}

		/// <summary>
		/// Damage applied to a player per contact. The schema default is 1, but a component built
		/// in code without setting it starts at 0.
		/// </summary>
		[TorqueXmlSchemaType(DefaultValue = "1")]
		public int PlayerHitPoints
		{
			get { return _playerHitPoints; }
			set { _playerHitPoints = value; }
		}

		/// <summary>
		/// SceneObject prefab that will be cloned and instantiated on collision
		/// </summary>
		public T2DSceneObject CollisionEffect
		{
			get { return _collisionEffect; }
			set { _collisionEffect = value; }
		}


		/// <summary>
		/// Indicate whether or not this damage dealer gets destroyed after it hits
		/// </summary>
		[TorqueXmlSchemaType(DefaultValue = "true")]
		public bool DeleteOnHit
		{
			get { return _deleteOnHit; }
			set { _deleteOnHit = value; }
		}


		#endregion



		#region Overrides

		/// <summary>
		/// Copies component and initialises values for new object so it doesn't have
		/// the same values as the old one
		/// </summary>
		/// <param name="obj">TorqueComponent we are applying to</param>
		public override void CopyTo(TorqueComponent obj)
		{
			base.CopyTo(obj);
			// The "as" cast yields null for another component type, so this throws unless the
			// target is a gp_DealsDamagePlayerGyre.
			gp_DealsDamagePlayerGyre damage = obj as gp_DealsDamagePlayerGyre;
			damage.PlayerHitPoints = PlayerHitPoints;
			// Copies the prefab reference only, so every clone shares one effect prefab.
			damage.CollisionEffect = CollisionEffect;
			damage.DeleteOnHit = DeleteOnHit;
		}

		/// <summary>
		/// Hooks damage dealer up to physics component and gets reference to sceneObject
		/// </summary>
		/// <param name="owner">Owner scene object we are registering against</param>
		/// <returns>true if registration succeeds, false if it doesn't</returns>
		protected override bool _OnRegister(TorqueObject owner)
		{
			if (!base._OnRegister(owner) || !(owner is T2DSceneObject))
				return false;

			//grab reference for later use
			_sceneObject = (T2DSceneObject)owner;
			// The choice is made once, at registration; changing DeleteOnHit afterwards does not
			// change how collisions resolve.
			if (_deleteOnHit)
			{
				// KillCollision makes the hazard vanish when it hits something.
				_sceneObject.Collision.ResolveCollision = T2DPhysicsComponent.KillCollision;
			}
			// Replaces any collision handler set earlier on the owner; the damage itself is done
			// by the shared delegate.
			_sceneObject.Collision.OnCollision = miscDelegates.DoDamagePlayerGyre;

			return true;
		}

		/// <summary>
		/// Not doing anything, but required by abstract base
		/// </summary>
		protected override void _OnUnregister()
		{
			base._OnUnregister();
		}

		/// <summary>
		/// Not doing anything, but required by abstract base
		/// </summary>
		/// <param name="owner">Target object</param>
		protected override void _RegisterInterfaces(TorqueObject owner)
		{
			base._RegisterInterfaces(owner);
		}

		#endregion


	}
}
