/*
 * A Torque X component for the player object that turns incoming damage into health loss, death
 * handling and a delayed game-over sequence. _OnRegister seeds the global
 * Game.Instance.HealthLevel from PlayerHitPoints. The collision handlers in miscDelegates call
 * DoDamagePlayer before subtracting the same damage from that global. On death, DoDamagePlayer
 * sets LevelID.PlayerIsDead, awards Points, spawns the destruction effect and sound, deletes the
 * owner and schedules two callbacks: at 3 seconds TempGameTimeZero shows the game-over object and
 * sets game time to zero, and at 6 seconds TempGameTimeRestoreAndExit restores it and exits. A hit
 * that is not fatal spawns a hit effect mounted on the owner.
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
    [TorqueXmlSchemaType()]
    public class gp_TakesDamagePlayer : TorqueComponent
    {
        private T2DSceneObject _sceneObject;

        /// <summary>
        /// Working copy of health. DoDamagePlayer overwrites it from Game.Instance.HealthLevel on
        /// every call, so the global value is the one that persists between hits.
        /// </summary>
        private int _playerHitPoints;
        private int _points;

        private T2DSceneObject _destructionEffect;
        private T2DSceneObject _hitEffect;
        private String _destructionSound;

        public T2DSceneObject SceneObject
        {
            get { return (Owner as T2DSceneObject); }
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

        // The sound that should be played when the object is destroyed.
        [TorqueXmlSchemaType(DefaultValue = "")]
        public String DestructionSound
        {
            get { return _destructionSound; }
            set { _destructionSound = value; }
        }

        public override void CopyTo(TorqueComponent obj)
        {
            base.CopyTo(obj);
            gp_TakesDamagePlayer exportObj = obj as gp_TakesDamagePlayer;
            exportObj.PlayerHitPoints = PlayerHitPoints;
            exportObj.Points = Points;
            exportObj.DestructionEffect = DestructionEffect;
            exportObj.HitEffect = HitEffect;
            exportObj.DestructionSound = DestructionSound;
        }

        public void DoDamagePlayer(int value)
        {
            // Reading the global first means the result counts damage the caller has not yet
            // subtracted. With HealthLevel 10 and value 3 this yields 7 and the player lives; the
            // caller then lowers HealthLevel to 7.
            _playerHitPoints = Game.Instance.HealthLevel;
            
            // Once the shared health is at or below zero, further hits return here, so the death
            // branch does not run again.
            if (_playerHitPoints <= 0) return;
            _playerHitPoints -= value;
         
            if (_playerHitPoints <= 0)
            {
                LevelID.PlayerIsDead = true;
                Game.Instance.PlayerScore += _points;
                if (_destructionEffect != null)
                {
                    T2DSceneObject destructionInstance = _destructionEffect.Clone() as T2DSceneObject;
                    destructionInstance.Position = _sceneObject.Position;
                    TorqueObjectDatabase.Instance.Register(destructionInstance);
                }

                
                // Both callbacks go on the real-time schedule; the later one sets back to 1 the
                // GameTimeScale of 0 that the earlier one sets.
                Game.Instance.Engine.RealTimeSchedule.Schedule(GetMillisecondsFromSeconds(6), TempGameTimeRestoreAndExit);
                Game.Instance.Engine.RealTimeSchedule.Schedule(GetMillisecondsFromSeconds(3), TempGameTimeZero);
                
                // The default empty DestructionSound skips playback.
                if (_destructionSound != "") Game.Instance.SoundGroup.PlaySound(_destructionSound);
                _sceneObject.MarkForDelete = true;
            } else {
                if (_hitEffect != null)
                {
                    T2DSceneObject hitInstance = _hitEffect.Clone() as T2DSceneObject;
                    hitInstance.Position = _sceneObject.Position;
                    TorqueObjectDatabase.Instance.Register(hitInstance);
                    // Mounting attaches the hit effect to the owner so it moves with it.
                    hitInstance.Mount(_sceneObject, null, true);
                }
            }
		}

        public void TempGameTimeZero(object sender, ScheduledEventArguments args)
        {

			// The game-over object is looked up by name; if nothing is registered under that name,
			// only the sound stop and the time freeze happen.
			T2DSceneObject gameOver = TorqueObjectDatabase.Instance.FindObject<T2DSceneObject>("GreenGameOver");
			if (gameOver != null)
			{
				gameOver.Visible = true;
			}
            in_DualStickControls.locusIsPlaying.Stop(AudioStopOptions.Immediate);
            // A scale of 0 freezes game time until the 6-second callback sets it back to 1.
            Game.Instance.Engine.GameTimeScale = 0;

        }

        public void TempGameTimeRestoreAndExit(object sender, ScheduledEventArguments args)
        {
            
            Game.Instance.Engine.GameTimeScale = 1;
            in_DualStickControls._doneHereLocus();
        }

        public int GetMillisecondsFromSeconds(int seconds)
        {
            // Schedule takes milliseconds, so 3 becomes 3000.
            return seconds * 1000;
        }

        protected override bool _OnRegister(TorqueObject owner)
        {
            if (!base._OnRegister(owner)  || !(owner is T2DSceneObject)) return false;

			// Registering the player resets the shared health to PlayerHitPoints (default 10), so
			// each newly registered player starts at that value.
			Game.Instance.HealthLevel = PlayerHitPoints;
            _sceneObject = (T2DSceneObject)owner;

            return true;
        }

        protected override void _OnUnregister() { base._OnUnregister(); }

        protected override void _RegisterInterfaces(TorqueObject owner) { base._RegisterInterfaces(owner); }

        private float _padRumble = .5f;
    }


}
