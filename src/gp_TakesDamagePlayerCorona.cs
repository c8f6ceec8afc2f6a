/*
 * Handles damage to the player in the corona mode, using Game.HealthLevel as the shared health
 * value. Registration seeds Game.Instance.HealthLevel from PlayerHitPoints. DoDamagePlayer reads
 * that shared value, subtracts the damage, and either mounts a hit effect on the owner or runs the
 * death sequence. The death sequence spawns the destruction effect, plays the sound, flags the
 * player dead, deletes the owner, and schedules two real-time events. At 3 seconds,
 * TempGameTimeZero shows the game-over object and freezes game time. At 6 seconds,
 * TempGameTimeRestoreAndExit restores the time scale and calls
 * in_DualStickControls._doneHereCorona.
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
using Microsoft.Xna.Framework.Audio;

namespace StarterGame2D
{
  [TorqueXmlSchemaType()]
    public class gp_TakesDamagePlayerCorona : TorqueComponent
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

        /// <summary>
        /// Serves both as the configured starting health and as the working value in
        /// DoDamagePlayer. After a hit, PlayerHitPoints returns the remainder, and CopyTo passes
        /// that on.
        /// </summary>
        int _playerHitPoints;
        [TorqueXmlSchemaType(DefaultValue = "10")]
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


        int _points = 0;
        [TorqueXmlSchemaType(DefaultValue = "0")]
        public int Points
        {
            get { return _points; }
            set { _points = value; }
        }

        T2DSceneObject _destructionEffect;
        public T2DSceneObject DestructionEffect
        {
            get
            {
                return _destructionEffect;
            }
            set
            {
                _destructionEffect = value;
            }
        }

        T2DSceneObject _hitEffect;
        public T2DSceneObject HitEffect
        {
            get
            {
                return _hitEffect;
            }
            set
            {
                _hitEffect = value;
            }
        }
        string _destructionSound;
        [TorqueXmlSchemaType(DefaultValue = "")]
        public string DestructionSound
        {
            get
            {
                return _destructionSound;
            }
            set
            {
                _destructionSound = value;
            }
        }
        #endregion

        /// <summary>
        /// Copies configuration. Effects are copied by reference, and the owner reference is set
        /// only when the copy registers.
        /// </summary>
        public override void CopyTo(TorqueComponent obj)
        {
            base.CopyTo(obj);


            gp_TakesDamagePlayerCorona tdc = obj as gp_TakesDamagePlayerCorona;

            tdc.PlayerHitPoints = PlayerHitPoints;
            tdc.Points = Points;
            tdc.DestructionEffect = DestructionEffect;
            tdc.HitEffect = HitEffect;
            tdc.DestructionSound = DestructionSound;

           
        }

        public void DoDamagePlayer(int value)
        {

            // Reloads the shared health level on every call and subtracts from that copy. Example:
            // HealthLevel 10 and a value of 3 leave 7, so the hit effect path runs. A value of 10
            // or more reaches the death path.
            _playerHitPoints = Game.Instance.HealthLevel;

            // If the shared health is already zero or below, the call does nothing.
            if (_playerHitPoints > 0)
            {
                _playerHitPoints = _playerHitPoints - value;
                if (_playerHitPoints <= 0)
                {
                    if (_destructionEffect != null)
                    {
                        T2DSceneObject destructionEffect = _destructionEffect.Clone() as T2DSceneObject;
                        destructionEffect.Position = _sceneObject.Position;
                        TorqueObjectDatabase.Instance.Register(destructionEffect);
                    }

                    if (_destructionSound != "")
                        Game.Instance.SoundGroup.PlaySound(_destructionSound);

                    // Both events use the real-time schedule. The 6-second restore is scheduled
                    // first, but it fires after the 3-second event that sets the time scale to 0.
                    Game.Instance.Engine.RealTimeSchedule.Schedule
                        (GetMillisecondsFromSeconds(6), new ScheduledEventDelegate(TempGameTimeRestoreAndExit));
                    Game.Instance.Engine.RealTimeSchedule.Schedule
                        (GetMillisecondsFromSeconds(3), new ScheduledEventDelegate(TempGameTimeZero));

                    // Set before the owner is marked for deletion, so the static flag is already
                    // true when the owner goes.
                    LevelID.PlayerIsDeadCorona = true;
                    _sceneObject.MarkForDelete = true;
                }
                else
                {
                    if (_hitEffect != null)
                    {
                        T2DSceneObject hitEffect = _hitEffect.Clone() as T2DSceneObject;
                        hitEffect.Position = _sceneObject.Position;
                        TorqueObjectDatabase.Instance.Register(hitEffect);

                        // Registered first, then mounted so the effect follows the owner. The
                        // mount arguments are a null link point and true.
                        hitEffect.Mount(_sceneObject, null, true);
                    }
                }
            }
        }

        /// <summary>
        /// Scheduled callback. It shows the scene object named BlackGameOver if one exists, stops
        /// the corona sound immediately, and sets the game time scale to 0.
        /// </summary>
        public void TempGameTimeZero(object sender, ScheduledEventArguments args)
        {

            T2DSceneObject foundSceneObject = TorqueObjectDatabase.Instance.FindObject<T2DSceneObject>("BlackGameOver");
            if (foundSceneObject != null)
            {

                foundSceneObject.Visible = true;
            }

            in_DualStickControls.coronaIsPlaying.Stop(AudioStopOptions.Immediate);

            Game.Instance.Engine.GameTimeScale = 0;
        }
        //-------
        public void TempGameTimeRestoreAndExit(object sender, ScheduledEventArguments args)
        {
            // Undoes the freeze from TempGameTimeZero before handing control to
            // in_DualStickControls.
            Game.Instance.Engine.GameTimeScale = 1;

            in_DualStickControls._doneHereCorona();
        }
        //-------
        public int GetMillisecondsFromSeconds(int seconds)
        {
            // Converts whole seconds to milliseconds for the scheduler, so 3 becomes 3000 and 6
            // becomes 6000.
            return seconds * 1000;
        }
        //-------
        protected override bool _OnRegister(TorqueObject owner)
        {
            if (!base._OnRegister(owner) || !(owner is T2DSceneObject))
                return false;

            // Resets the shared health whenever this component registers, so a newly registered
            // player object starts from its own PlayerHitPoints, 10 by default.
            Game.Instance.HealthLevel = PlayerHitPoints;



            _sceneObject = (T2DSceneObject)owner;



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
