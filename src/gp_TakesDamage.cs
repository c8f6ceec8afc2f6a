/*
 * Tracks hit points for the 2D scene object it is attached to and turns damage into either a hit
 * effect or destruction. DoDamage lowers the hit points. While they stay above zero, a clone of
 * the hit effect is mounted on the object. When they reach zero or below, the points are added to
 * the shared game score, the health level may rise, a destruction effect and sound play, and the
 * object is marked for deletion. _OnRegister caches the owning scene object, which DoDamage relies
 * on, so the component must be registered before damage is dealt.
 */
using System;
using System.Collections.Generic;
using GarageGames.Torque.Core;
using GarageGames.Torque.GameUtil;
using GarageGames.Torque.Materials;
using GarageGames.Torque.T2D;
using GarageGames.Torque.Sim;
using GarageGames.Torque.Util;
using Microsoft.Xna.Framework;
using GarageGames.Torque.XNA;

namespace StarterGame2D
{
    /// <summary>
    /// Exposes the component to Torque's XML schema so level data can attach it and set its
    /// properties.
    /// </summary>
    [TorqueXmlSchemaType]
    public class gp_TakesDamage : TorqueComponent
    {
        /// <summary>
        /// Set in _OnRegister and read by DoDamage for the position and for deletion.
        /// </summary>
        private T2DSceneObject _sceneObject;
        /// <summary>
        /// Once this is zero or below, DoDamage ignores further calls because of its
        /// greater-than-zero guard.
        /// </summary>
        private int _hitPoints;
        private int _points = 0;
        /// <summary>
        /// Used as a template that is cloned for each destruction and is never registered itself.
        /// </summary>
        private T2DSceneObject _destructionEffect = null;
        private T2DSceneObject _hitEffect = null;
        private String _destructionSound;
        private bool _isThePlayer = false;

        public T2DSceneObject SceneObject
        {
            get { return Owner as T2DSceneObject; }
        }

        [TorqueXmlSchemaType(DefaultValue = "10")]
        public int HitPoints
        {
            get { return _hitPoints; }
            set { _hitPoints = value; }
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

        [TorqueXmlSchemaType(DefaultValue = "false")]
        public bool IsThePlayer
        {
            get { return _isThePlayer; }
            set { _isThePlayer = value; }
        }

        private int playerHitPoints;

        /// <summary>
        /// Copies the configured values into a cloned component; the clone's _sceneObject is set
        /// later by its own registration.
        /// </summary>
        public override void CopyTo(TorqueComponent obj)
        {
            base.CopyTo(obj);
            gp_TakesDamage takesDamage = obj as gp_TakesDamage;

            takesDamage.HitPoints = HitPoints;
            takesDamage.Points = Points;
            takesDamage.DestructionEffect = DestructionEffect;
            takesDamage.HitEffect = HitEffect;
            takesDamage.DestructionSound = DestructionSound;
        }

        /// <summary>
        /// Example: with HitPoints 10, DoDamage(4) leaves 6 and spawns a hit effect; a later
        /// DoDamage(7) leaves -1 and destroys the object.
        /// </summary>
        public void DoDamage(int value)
        {
            if (_hitPoints > 0)
            {
                _hitPoints -= value;

                if (_hitPoints <= 0)
                {
                    // The score is raised before the threshold checks so that they see the score
                    // after this kill.
                    Game.Instance.PlayerScore += _points;

                    // Grants 25 health when the score right after a kill lands in a 31-point
                    // window starting at each thousand from 1000 to 6000. For example, 990 plus 25
                    // points gives 1015 and a bonus, but 990 plus 50 gives 1040 and none. Two
                    // kills that both land inside one window give two bonuses.
                    if (Game.Instance.PlayerScore >= 1000 && Game.Instance.PlayerScore <= 1030)
                    {
                        Game.Instance.HealthLevel += 25;
                    }
                    else if(Game.Instance.PlayerScore < 1000)
                    {
                        Game.Instance.HealthLevel = Game.Instance.HealthLevel;
                    }

                    if(Game.Instance.PlayerScore >= 2000 && Game.Instance.PlayerScore <= 2030)
                    {
                        Game.Instance.HealthLevel += 25;
                    }
                    else if(Game.Instance.PlayerScore < 2000)
                    {
                        Game.Instance.HealthLevel = Game.Instance.HealthLevel; ;
                    }

                    if (Game.Instance.PlayerScore >= 3000 && Game.Instance.PlayerScore <= 3030)
                    {
                        Game.Instance.HealthLevel += 25;
                    }
                    else if (Game.Instance.PlayerScore < 3000)
                    {
                        Game.Instance.HealthLevel = Game.Instance.HealthLevel; ;
                    }

                    if (Game.Instance.PlayerScore >= 4000 && Game.Instance.PlayerScore <= 4030)
                    {
                        Game.Instance.HealthLevel += 25;
                    }
                    else if (Game.Instance.PlayerScore < 4000)
                    {
                        Game.Instance.HealthLevel = Game.Instance.HealthLevel; ;
                    }

                    if (Game.Instance.PlayerScore >= 5000 && Game.Instance.PlayerScore <= 5030)
                    {
                        Game.Instance.HealthLevel += 25;
                    }
                    else if (Game.Instance.PlayerScore < 5000)
                    {
                        Game.Instance.HealthLevel = Game.Instance.HealthLevel; ;
                    }

                    if (Game.Instance.PlayerScore >= 6000 && Game.Instance.PlayerScore <= 6030)
                    {
                        Game.Instance.HealthLevel += 25;
                    }
                    else if (Game.Instance.PlayerScore < 6000)
                    {
                        Game.Instance.HealthLevel = Game.Instance.HealthLevel; ;
                    }

                    if (_destructionEffect != null)
                    {
                        // The clone keeps the template unchanged, and it is placed at the
                        // destroyed object before it is registered into the scene.
                        T2DSceneObject destructionInstance = _destructionEffect.Clone() as T2DSceneObject;
                        destructionInstance.Position = _sceneObject.Position;
                        TorqueObjectDatabase.Instance.Register(destructionInstance);
                    }

                    // An empty name means no destruction sound.
                    if (_destructionSound != "")
                        Game.Instance.SoundGroup.PlaySound(_destructionSound);

                    // Deletion is left to the engine through the flag instead of removing the
                    // object here.
                    _sceneObject.MarkForDelete = true;
                }
                else
                {
                    if (_hitEffect != null)
                    {
                        T2DSceneObject hitInstance = _hitEffect.Clone() as T2DSceneObject;
                        hitInstance.Position = _sceneObject.Position;
                        TorqueObjectDatabase.Instance.Register(hitInstance);
                        // Mounting attaches the hit effect to the damaged object so it moves with
                        // the object.
                        hitInstance.Mount(_sceneObject, null, true);
                    }
                }
            }
        }

        protected override bool _OnRegister(TorqueObject owner)
        {
            // Refuses owners that are not T2DSceneObject, so the cast below cannot fail.
            if (!base._OnRegister(owner) || !(owner is T2DSceneObject))
                return false;

            _sceneObject = (T2DSceneObject) owner;

            return true;
        }

        /// <summary>
        /// Only forwards to the base class; the component holds nothing of its own to release.
        /// </summary>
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
