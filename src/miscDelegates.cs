/*
 * Static collision callbacks and a shared random generator, exposed as schema-typed properties so
 * level data can attach them to collision components. Each Do... property wraps the matching
 * method in a T2DOnCollisionDelegate. Every handler reads the source component from ourObject and
 * the target component from theirObject. ReachLimitWrap moves an object across its world limits,
 * and ApplyDamage handles the generic damage pair. The four player handlers each pair a
 * deals-damage component with a takes-damage component of the same variant.
 */
using System;
using GarageGames.Torque.Core;
using GarageGames.Torque.Sim;
using GarageGames.Torque.Util;
using GarageGames.Torque.T2D;
using Microsoft.Xna.Framework;

namespace StarterGame2D
{
    [TorqueXmlSchemaType()]
    public class miscDelegates
    {
        /// <summary>
        /// A single shared generator, also used by ai_SpawnOnRemove for spawn angles, so calls made
        /// close together still get differing values.
        /// </summary>
        public static Random statRand = new Random();

        /// <summary>
        /// This function wraps an object back around so it appear to come back again.
        /// </summary>

        [TorqueXmlSchemaType()]
        public static T2DOnCollisionDelegate WorldWrapLimit
        {
            // Each get builds a fresh delegate around the same static method.
            get { return new T2DOnCollisionDelegate(ReachLimitWrap); }
        }

        [TorqueXmlSchemaType()]
        public static T2DOnCollisionDelegate DoDamage
        {
            get { return new T2DOnCollisionDelegate(ApplyDamage); }
        }

        [TorqueXmlSchemaType()]
        public static T2DOnCollisionDelegate DoDamagePlayer
        {
            get { return new T2DOnCollisionDelegate(ApplyDamagePlayer); }
        }

        [TorqueXmlSchemaType()]
        public static T2DOnCollisionDelegate DoDamagePlayerCordon
        {
            get { return new T2DOnCollisionDelegate(ApplyDamagePlayerCordon); }
        }

        [TorqueXmlSchemaType()]
        public static T2DOnCollisionDelegate DoDamagePlayerGyre
        {
            get { return new T2DOnCollisionDelegate(ApplyDamagePlayerGyre); }
        }

        [TorqueXmlSchemaType()]
        public static T2DOnCollisionDelegate DoDamagePlayerCorona
        {
            get { return new T2DOnCollisionDelegate(ApplyDamagePlayerCorona); }
        }		

        public static void ReachLimitWrap(T2DSceneObject ourObject, T2DSceneObject theirObject, T2DCollisionInfo info, ref T2DResolveCollisionDelegate resolve, ref T2DCollisionMaterial physicsMaterial)
        {
            // Each axis is tested against the limits pulled in by the object's size. Example with
            // limits -50..50 and size 2: X 48.5 passes this test and moves to -47.9. The extra 0.1
            // keeps it above -48, so the next test does not send it straight back. A later call at
            // X -48.5 moves it to 48.
            if (ourObject.Position.X >= ourObject.WorldLimit.MoveLimitMax.X - ourObject.Size.X)
            {
                ourObject.Position = new Vector2(ourObject.WorldLimit.MoveLimitMin.X + ourObject.Size.X + .1f, ourObject.Position.Y);
            }

            if (ourObject.Position.X <= ourObject.WorldLimit.MoveLimitMin.X + ourObject.Size.X)
            {
                ourObject.Position = new Vector2(ourObject.WorldLimit.MoveLimitMax.X - ourObject.Size.X, ourObject.Position.Y);
            }

            // The Y tests mirror the X tests and run independently, so a corner hit can wrap both
            // axes in one call.
            if (ourObject.Position.Y >= ourObject.WorldLimit.MoveLimitMax.Y - ourObject.Size.Y)
            {
                ourObject.Position = new Vector2(ourObject.Position.X, ourObject.WorldLimit.MoveLimitMin.Y + ourObject.Size.Y + .1f);
            }

            if (ourObject.Position.Y <= ourObject.WorldLimit.MoveLimitMin.Y + ourObject.Size.Y)
            {
                ourObject.Position = new Vector2(ourObject.Position.X, ourObject.WorldLimit.MoveLimitMax.Y - ourObject.Size.Y);
            }
        }

        public static void ApplyDamage(T2DSceneObject ourObject, T2DSceneObject theirObject, T2DCollisionInfo info, ref T2DResolveCollisionDelegate resolve, ref T2DCollisionMaterial physicsMaterial)
        {

            // When theirObject has gp_TakesDamage, ourObject must carry gp_DealsDamage, because
            // HitPoints and CollisionEffect are read from it directly.
            gp_TakesDamage damageTarget = theirObject.Components.FindComponent<gp_TakesDamage>();
            gp_DealsDamage damageSource = ourObject.Components.FindComponent<gp_DealsDamage>();
            gp_TakesDamagePlayer damageTargetPlayer = theirObject.Components.FindComponent<gp_TakesDamagePlayer>();
            gp_DealsDamagePlayer damageSourcePlayer = ourObject.Components.FindComponent<gp_DealsDamagePlayer>();

            // An object without gp_TakesDamage takes no damage and gets no effect.
            if (damageTarget != null)
            {
                damageTarget.DoDamage(damageSource.HitPoints);
                if (damageSource.CollisionEffect != null)
                {
                    T2DSceneObject impactExplosion = damageSource.CollisionEffect.Clone() as T2DSceneObject;
                    // The impact effect appears at the damaging object's position, not the
                    // target's.
                    impactExplosion.Position = ourObject.Position;

                    TorqueObjectDatabase.Instance.Register(impactExplosion);
                }
            }
        }

        /// <summary>
        /// Pairs gp_DealsDamagePlayer on the owner with gp_TakesDamagePlayer on the object that was
        /// hit; the source component must be present whenever the target component is.
        /// </summary>
        public static void ApplyDamagePlayer(T2DSceneObject ourObject, T2DSceneObject theirObject, T2DCollisionInfo info, ref T2DResolveCollisionDelegate resolve, ref T2DCollisionMaterial physicsMaterial)
        {
            gp_TakesDamagePlayer damageTargetPlayer = theirObject.Components.FindComponent<gp_TakesDamagePlayer>();
            gp_DealsDamagePlayer damageSourcePlayer = ourObject.Components.FindComponent<gp_DealsDamagePlayer>();

            if (damageTargetPlayer != null)
            {
                // Order matters: DoDamagePlayer reads Game.Instance.HealthLevel before the next
                // line lowers it. With health 3 and PlayerHitPoints 3, DoDamagePlayer computes 0
                // and runs the death sequence, and HealthLevel then becomes 0.
                damageTargetPlayer.DoDamagePlayer(damageSourcePlayer.PlayerHitPoints);
                Game.Instance.HealthLevel = Game.Instance.HealthLevel - damageSourcePlayer.PlayerHitPoints;
                if (damageSourcePlayer.CollisionEffect != null)
                {
                    T2DSceneObject impactExplosion = damageSourcePlayer.CollisionEffect.Clone() as T2DSceneObject;
                    impactExplosion.Position = ourObject.Position;
                    TorqueObjectDatabase.Instance.Register(impactExplosion);
                }
            }
        }

        /// <summary>
        /// Same flow as ApplyDamagePlayer with the Cordon component pair: the target's
        /// DoDamagePlayer receives the damage before the shared HealthLevel is reduced.
        /// </summary>
        public static void ApplyDamagePlayerCordon(T2DSceneObject ourObject, T2DSceneObject theirObject, T2DCollisionInfo info, ref T2DResolveCollisionDelegate resolve, ref T2DCollisionMaterial physicsMaterial)
        {
            gp_TakesDamagePlayerCordon damageTargetPlayer = theirObject.Components.FindComponent<gp_TakesDamagePlayerCordon>();
            gp_DealsDamagePlayerCordon damageSourcePlayer = ourObject.Components.FindComponent<gp_DealsDamagePlayerCordon>();

            if (damageTargetPlayer != null)
            {
                damageTargetPlayer.DoDamagePlayer(damageSourcePlayer.PlayerHitPoints);
                Game.Instance.HealthLevel = Game.Instance.HealthLevel - damageSourcePlayer.PlayerHitPoints;
                if (damageSourcePlayer.CollisionEffect != null)
                {
                    T2DSceneObject impactExplosion = damageSourcePlayer.CollisionEffect.Clone() as T2DSceneObject;
                    impactExplosion.Position = ourObject.Position;
                    TorqueObjectDatabase.Instance.Register(impactExplosion);
                }
            }
        }

        /// <summary>
        /// Same flow with the Gyre component pair.
        /// </summary>
        public static void ApplyDamagePlayerGyre(T2DSceneObject ourObject, T2DSceneObject theirObject, T2DCollisionInfo info, ref T2DResolveCollisionDelegate resolve, ref T2DCollisionMaterial physicsMaterial)
        {
            gp_TakesDamagePlayerGyre damageTargetPlayer = theirObject.Components.FindComponent<gp_TakesDamagePlayerGyre>();
            gp_DealsDamagePlayerGyre damageSourcePlayer = ourObject.Components.FindComponent<gp_DealsDamagePlayerGyre>();

            if (damageTargetPlayer != null)
            {
                damageTargetPlayer.DoDamagePlayer(damageSourcePlayer.PlayerHitPoints);
                Game.Instance.HealthLevel = Game.Instance.HealthLevel - damageSourcePlayer.PlayerHitPoints;
                if (damageSourcePlayer.CollisionEffect != null)
                {
                    T2DSceneObject impactExplosion = damageSourcePlayer.CollisionEffect.Clone() as T2DSceneObject;
                    impactExplosion.Position = ourObject.Position;
                    TorqueObjectDatabase.Instance.Register(impactExplosion);
                }
            }
        }

        /// <summary>
        /// Same flow with the Corona component pair; all four player handlers subtract from the one
        /// Game.Instance.HealthLevel.
        /// </summary>
        public static void ApplyDamagePlayerCorona(T2DSceneObject ourObject, T2DSceneObject theirObject, T2DCollisionInfo info, ref T2DResolveCollisionDelegate resolve, ref T2DCollisionMaterial physicsMaterial)
        {
            gp_TakesDamagePlayerCorona damageTargetPlayer = theirObject.Components.FindComponent<gp_TakesDamagePlayerCorona>();
            gp_DealsDamagePlayerCorona damageSourcePlayer = ourObject.Components.FindComponent<gp_DealsDamagePlayerCorona>();

            if (damageTargetPlayer != null)
            {
                damageTargetPlayer.DoDamagePlayer(damageSourcePlayer.PlayerHitPoints);
                Game.Instance.HealthLevel = Game.Instance.HealthLevel - damageSourcePlayer.PlayerHitPoints;
                if (damageSourcePlayer.CollisionEffect != null)
                {
                    T2DSceneObject impactExplosion = damageSourcePlayer.CollisionEffect.Clone() as T2DSceneObject;
                    impactExplosion.Position = ourObject.Position;
                    TorqueObjectDatabase.Instance.Register(impactExplosion);
                }
            }
        }
    }
}
