using System;
using System.Collections.Generic;
using GarageGames.Torque.Core;
using GarageGames.Torque.Serialization;
using GarageGames.Torque.MathUtil;
using GarageGames.Torque.T2D;
using GarageGames.Torque.Sim;
using Microsoft.Xna.Framework.Audio;

namespace StarterGame2D
{
	/// <summary>
	/// Damage taking component
	/// </summary>
	[TorqueXmlSchemaType]
	public class gp_TakesDamagePlayerCordon : TorqueComponent
	{
		#region Private Members

		T2DSceneObject _sceneObject;
		int _playerHitPoints;		
		int _points;
		T2DSceneObject _destructionEffect;
		T2DSceneObject _hitEffect;
		string _destructionSound;

		#endregion

		#region Properties

		/// <summary>
		/// Owner scene object
		/// </summary>
		public T2DSceneObject SceneObject
		{
			get { return Owner as T2DSceneObject; }
		}

		[TorqueXmlSchemaType(DefaultValue = "10")]
		public int PlayerHitPoints
		{
			get { return _playerHitPoints; }
			set { _playerHitPoints = value; }
		}

		[TorqueXmlSchemaType(DefaultValue = "0")]
		public int Points
		{
			get { return _points; }
			set { _points = value; }
		}

		public T2DSceneObject DestructionEffect
		{
			get { return _destructionEffect; }
			set { _destructionEffect = value; }
		}

		public T2DSceneObject HitEffect
		{
			get { return _hitEffect; }
			set { _hitEffect = value; }
		}

		[TorqueXmlSchemaType(DefaultValue = "")]
		public string DestructionSound
		{
			get { return _destructionSound; }
			set { _destructionSound = value; }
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
			gp_TakesDamagePlayerCordon damaged = obj as gp_TakesDamagePlayerCordon;
			damaged.PlayerHitPoints = PlayerHitPoints;
			damaged.Points = Points;
			damaged.DestructionEffect = DestructionEffect;
			damaged.HitEffect = HitEffect;
			damaged.DestructionSound = DestructionSound;
		}

		#endregion

		#region Custom methods
		/// <summary>
		/// Method delegate that gets attached to Collision delegate
		/// </summary>
		/// <param name="value">how much damage to do</param>
		public void DoDamagePlayer(int value)
		{
			//avoid another collision destroying an already destroyed object and creating another explosion etc.
            _playerHitPoints = Game.Instance.HealthLevel;

			// Health is read from Game.Instance.HealthLevel, not the field, so a second contact
			// after death finds health at or below zero and does nothing. This relies on
			// HealthLevel being updated elsewhere.
			if (_playerHitPoints > 0)
			{
				// For example, health 10 and a hit of 4 leaves 6, which shows a hit effect. A hit
				// of 10 or more triggers the death sequence.
				_playerHitPoints -= value;
				if (_playerHitPoints <= 0)
				{
                    // Both timers run on the real-time schedule, so they still fire after the game
                    // time scale is set to zero at 3 seconds. The exit fires at 6 seconds, 3
                    // seconds after the freeze.
                    Game.Instance.Engine.RealTimeSchedule.Schedule(this.GetMillisecondsFromSeconds(6), this.TempGameTimeRestoreAndExit);

                    Game.Instance.Engine.RealTimeSchedule.Schedule(this.GetMillisecondsFromSeconds(3), this.TempGameTimeZero);

                    // A static flag, so it stays set across objects until cleared elsewhere.
                    LevelID.PlayerIsDeadCordon = true;

					//update scoring based on the object's points value
					Game.Instance.PlayerScore += _points;

					if (_destructionEffect != null)
					{
						//clone the explosion effect object and instantiate it into the scene
						T2DSceneObject destructionInstance = _destructionEffect.Clone() as T2DSceneObject;
						destructionInstance.Position = _sceneObject.Position;
						// The clone must be registered to appear in the scene. It is placed at the
						// player's position at the moment of death.
						TorqueObjectDatabase.Instance.Register(destructionInstance);
					}

					// An empty name skips the sound. A null name is not equal to "" and still
					// reaches PlaySound.
					if (_destructionSound != "")
						Game.Instance.SoundGroup.PlaySound(_destructionSound);

					//when the health points are exhausted, we want to mark the object for deletion
					_sceneObject.MarkForDelete = true;
				}
				else
				{
					if (_hitEffect != null)
					{
						//clone the explosion effect object and instantiate it into the scene
						T2DSceneObject hitInstance = _hitEffect.Clone() as T2DSceneObject;
						hitInstance.Position = _sceneObject.Position;
						TorqueObjectDatabase.Instance.Register(hitInstance);
						//mount the hit effect to the object's position so it moves along with it
						hitInstance.Mount(_sceneObject, null, true);
					}
				}
			}
		}

        public void TempGameTimeZero(object sender, ScheduledEventArguments args)
        {
            // The game-over object is looked up by name. If it is not found, the sign is skipped
            // but play still freezes.
            T2DSceneObject obj = TorqueObjectDatabase.Instance.FindObject<T2DSceneObject>("OrangeGameOver");
            if (obj != null)
            {
                obj.Visible = true;
            }

            // Assumes cordonIsPlaying is non-null when the timer fires.
            in_DualStickControls.cordonIsPlaying.Stop(AudioStopOptions.Immediate);
            // A scale of 0 freezes game time until TempGameTimeRestoreAndExit sets it back to 1.
            Game.Instance.Engine.GameTimeScale = 0;
        }

        public void TempGameTimeRestoreAndExit(object sender, ScheduledEventArguments args)
        {
            // Restores normal time before leaving the round so the next scene does not start
            // frozen.
            Game.Instance.Engine.GameTimeScale = 1.0f;
            in_DualStickControls._doneHereCordon();
        }

        /// <summary>
        /// Whole seconds only; for example 3 becomes 3000 ms.
        /// </summary>
        public int GetMillisecondsFromSeconds(int seconds)
        {
            return seconds * 1000;
        }
		/// <summary>
		/// Setup object owner
		/// </summary>
		/// <param name="owner">Object we are attached to</param>
		/// <returns>true if register succeeds, false otherwise</returns>
		protected override bool _OnRegister(TorqueObject owner)
		{
			if (!base._OnRegister(owner) || !(owner is T2DSceneObject))
				return false;

			//update user interface with current health points
            Game.Instance.HealthLevel = PlayerHitPoints;

			//grab reference for later use
			_sceneObject = (T2DSceneObject)owner;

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
