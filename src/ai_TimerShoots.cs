/*
 * Makes a scene object fire clones of a projectile template at random intervals, along its own
 * rotation. Registration resets the timer, draws the first fire time and adds the component to the
 * process list. While Enabled, each tick accumulates elapsed time and calls _fire once it passes
 * the fire time. _fire clones the projectile at the owner's position and rotation, gives it
 * ProjectileSpeed along that rotation, registers it, and draws the next interval.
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

using GarageGames.Torque.GUI;

using Microsoft.Xna.Framework;

namespace StarterGame2D
{
    [TorqueXmlSchemaType]
    public class ai_TimerShoots: TorqueComponent, ITickObject
    {
        #region Fields and props

        T2DSceneObject _sceneObject;
        T2DSceneObject _projectile;
        float _fireRate;
        float _rateVariance;
        float _projectileSpeed;
        /// <summary>
        /// Time since the last shot. It only advances while Enabled is true.
        /// </summary>
        float _currentTime = 0;
        float _minTime;
        float _fireTime;
        bool _enabled = true;

        public T2DSceneObject SceneObject
        {
            get
            {
                return Owner as T2DSceneObject;
            }
        }

        public T2DSceneObject Projectile
        {
            get
            {
                return _projectile;
            }
            set
            {
                _projectile = value;
            }
        }

        [TorqueXmlSchemaType(DefaultValue="2")]
        public float FireRate
        {
            get
            {
                return _fireRate;
            }
            set
            {
                _fireRate = value;
            }
        }

        [TorqueXmlSchemaType(DefaultValue="1")]
        public float RateVariance
        {
            get
            {
                return _rateVariance;
            }
            set
            {
                _rateVariance = value;
            }
        }

        [TorqueXmlSchemaType(DefaultValue="120")]
        public float ProjectileSpeed
        {
            get
            {
                return _projectileSpeed;
            }
            set
            {
                _projectileSpeed = value;
            }
        }

        [TorqueXmlSchemaType(DefaultValue = "true")]
        public bool Enabled
        {
            get
            {
                return _enabled;
            }
            set
            {
                _enabled = value;
            }
        }
        #endregion

        public void  ProcessTick(Move move, float dt)
        {

            // When disabled, the elapsed time freezes rather than resets, so re-enabling resumes
            // the countdown where it stopped.
            if (_enabled)
            {
                _currentTime += dt;
                if (_currentTime > _fireTime)
                {
                    _fire();
                }
            }
        }

        public void  InterpolateTick(float k)
        {
            // nothing happens here
        }

        /// <summary>
        /// Copies settings only. The timer fields are reset when the copy registers, and both
        /// components refer to the same Projectile template.
        /// </summary>
        public override void  CopyTo(TorqueComponent obj)
        {
            base.CopyTo(obj);

            ai_TimerShoots tsObj = obj as ai_TimerShoots;

            tsObj.Projectile  = Projectile;
            tsObj.FireRate = FireRate;
            tsObj.RateVariance = RateVariance;
            tsObj.ProjectileSpeed = ProjectileSpeed;
            tsObj.Enabled = Enabled;
        }

        protected override bool  _OnRegister(TorqueObject owner)
        {
            if (!base._OnRegister(owner) || !(owner is T2DSceneObject))
                return false;

            _sceneObject = (T2DSceneObject)owner;

            _currentTime = 0;
            // Not clamped at zero. Example: FireRate 1 and RateVariance 2 give a minimum of -1, so
            // the first tick fires whenever the drawn time is negative.
            _minTime = _fireRate - _rateVariance;

            // The delay lies from FireRate minus RateVariance up to FireRate. With the defaults of
            // 2 and 1, that is 1 up to 2.
            _fireTime = _minTime + (float)miscDelegates.statRand.NextDouble() * _rateVariance;
            ProcessList.Instance.AddTickCallback(Owner,this);

            return true;
        }

        protected override void  _OnUnregister()
        {
            base._OnUnregister();
        }

        protected override void  _RegisterInterfaces(TorqueObject owner)
        {
            base._RegisterInterfaces(owner);
        }
        
        private void _fire()
        {
            // Without a template the timer is not reset, so _fire is called on every tick until a
            // projectile is assigned.
            if (_projectile != null)
            {
                T2DSceneObject newBullet = _projectile.Clone() as T2DSceneObject;
                // The projectile template needs a physics component, because the clone's
                // Physics.Velocity is written here.
                newBullet.Rotation = _sceneObject.Rotation;
                newBullet.Position = _sceneObject.Position;
                // Facing and velocity both follow the owner's current rotation, so a rotating
                // shooter sprays shots in the direction it faces at each shot.
                newBullet.Physics.Velocity = T2DVectorUtil.VectorFromAngle(_sceneObject.Rotation) * _projectileSpeed;

                TorqueObjectDatabase.Instance.Register(newBullet);
                // The timer resets only after a shot, and the next delay is drawn from the same
                // window computed at registration.
                _currentTime = 0;
                _fireTime = _minTime + (float)miscDelegates.statRand.NextDouble() * _rateVariance;
            }
        }
    }
}
