/*
 * Applies damage to the owning player object and runs a timed game-over sequence. Current health
 * lives in Game.Instance.HealthLevel: registration seeds it from PlayerHitPoints, and each
 * DoDamagePlayer call reads it back before subtracting. A non-lethal hit mounts a hit effect on
 * the player. A lethal hit awards Points, spawns the destruction effect and sound, marks the
 * player for deletion and schedules two real-time callbacks. The first freezes game time at three
 * seconds, and the second restores it and leaves the mode at six.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using GarageGames.Torque.Core;
using GarageGames.Torque.Sim;
using GarageGames.Torque.T2D;
using Microsoft.Xna.Framework.Audio;

namespace StarterGame2D
{
	[TorqueXmlSchemaType]
    public class gp_TakesDamagePlayerGyre : TorqueComponent
    {
        #region Expicit Instance Variables
        /// <summary>
        /// Owner cached by _OnRegister. CopyTo does not copy it, so each instance gets its own when
        /// it registers.
        /// </summary>
        private T2DSceneObject _sceneObject;

        /// <summary>
        /// Working copy of health. DoDamagePlayer overwrites it from Game.Instance.HealthLevel on
        /// each call, so the configured value only matters at registration.
        /// </summary>
        private int _playerHitPoints;

        /// <summary>
        /// Score awarded once, when a hit brings health to zero or below.
        /// </summary>
        private int _points;

        private T2DSceneObject _destructionEffect;

        private T2DSceneObject _hitEffect;

        private String _destructionSound;
        #endregion 

        #region Constructor, Finalizer

        /// <summary>
        /// Standard constructor
        /// </summary>
        public gp_TakesDamagePlayerGyre()
        {
            // No additional members have been added
        }

        #region Accessors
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
        public String DestructionSound
        {
            get { return _destructionSound; }
            set { _destructionSound = value; }
        }
        #endregion
    #endregion

    #region Torque Component Methods

        public override void CopyTo(TorqueComponent obj)
        {
            base.CopyTo(obj);

            gp_TakesDamagePlayerGyre otherObj = obj as gp_TakesDamagePlayerGyre;

            otherObj.PlayerHitPoints = PlayerHitPoints;
            otherObj.Points = Points;
            otherObj.DestructionEffect = DestructionEffect;
            otherObj.HitEffect = HitEffect;
            otherObj.DestructionSound = DestructionSound;
        }
        #endregion

   #region Methods
        public void DoDamagePlayer(int value)
        {
            // Example: HealthLevel 10 and value 4 leave 6, which takes the hit-effect branch.
            // Value 10 leaves 0 and takes the death branch. If HealthLevel is already 0 or below,
            // the call does nothing.
            _playerHitPoints = Game.Instance.HealthLevel;
            if (_playerHitPoints > 0)
            {
                _playerHitPoints -= value;
                if (_playerHitPoints <= 0)
                {
                     Game.Instance.PlayerScore += _points;
                    if (_destructionEffect != null)
                    {
                        T2DSceneObject destructionInstance = _destructionEffect.Clone() as T2DSceneObject;
                        destructionInstance.Position = _sceneObject.Position;
                        TorqueObjectDatabase.Instance.Register(destructionInstance);
                    }
                    if (_destructionSound != "")
                           Game.Instance.SoundGroup.PlaySound(_destructionSound);
                    // Uses the real-time schedule, so both delays are timed in real time even
                    // after the 3-second callback sets GameTimeScale to 0. The 6-second callback
                    // is the one that sets it back to 1.
                    Game.Instance.Engine.RealTimeSchedule.Schedule(GetMillisecondsFromSeconds(6),
                        TempGameTimeRestoreAndExit);
                    Game.Instance.Engine.RealTimeSchedule.Schedule(GetMillisecondsFromSeconds(3),
                        TempGameTimeZero);
                    LevelID.PlayerIsDeadGyre = true;

                    _sceneObject.MarkForDelete = true;

                }
                else
                {
                    if (_hitEffect != null)
                    {
                        T2DSceneObject hitInstance = _hitEffect.Clone() as T2DSceneObject;
                        hitInstance.Position = _sceneObject.Position;
                        TorqueObjectDatabase.Instance.Register(hitInstance);
                        // The position is copied from the player, then the effect is mounted to it
                        // so it follows the player.
                        hitInstance.Mount(_sceneObject, null, true);
                    }
                }
            }
        }
        public void TempGameTimeZero(
object sender,
ScheduledEventArguments args)
        {
            // Looked up by name on each call. If no object named WhiteGameOver exists, the music
            // still stops and game time still freezes.
            T2DSceneObject _whiteGameOverScreen =
   TorqueObjectDatabase.Instance.FindObject<T2DSceneObject>("WhiteGameOver");
            if (_whiteGameOverScreen != null)
            {
                _whiteGameOverScreen.Visible = true;
            }
            in_DualStickControls.gyreIsPlaying.Stop(AudioStopOptions.Immediate);
            // A scale of 0 halts game time, freezing the scene until TempGameTimeRestoreAndExit
            // runs three seconds later.
            Game.Instance.Engine.GameTimeScale = 0.0f;
        }
        public void TempGameTimeRestoreAndExit(
object sender,
ScheduledEventArguments args)
        {
            // This must run before leaving, or GameTimeScale would stay at 0 after the exit.
            Game.Instance.Engine.GameTimeScale = 1.0f;
            in_DualStickControls._doneHereGyre();
        }
        public int GetMillisecondsFromSeconds(int seconds)
        {
            // Example: 3 gives 3000, the millisecond value the schedules take.
            return (seconds * 1000);
        }

      #endregion 
    #region Component Instantiation and Network Methods



 
        /// <summary>
        /// Install state for this component
        /// </summary>
        /// <param name="owner">SimObject owner of this component instance</param>
        /// <returns>True if successful</returns>

        protected override bool _OnRegister(TorqueObject owner)
        {
            // Base level installation
            if (!base._OnRegister(owner))
                return false;

            // This component can only be owned by a T2DSceneObject
            if (!(owner is T2DSceneObject))
                return false;

            // Seeds the shared health that DoDamagePlayer reads, so registering this component
            // resets the player's health to PlayerHitPoints (10 with the schema default).
            Game.Instance.HealthLevel = PlayerHitPoints;

            _sceneObject = (T2DSceneObject)owner;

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
        /// Register any interfaces exported by gp_TakesDamagePlayerGyre components
        /// </summary>
        /// <param name="owner">SimObject owner of this component instance</param>
        protected override void _RegisterInterfaces(TorqueObject owner)
        {
            base._RegisterInterfaces(owner);
        }

        #endregion
    }
}
