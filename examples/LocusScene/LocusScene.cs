using System;
using GarageGames.Torque.Core;
using GarageGames.Torque.GameUtil;
using GarageGames.Torque.T2D;
using Microsoft.Xna.Framework;

namespace StarterGame2D.Examples
{
    /// <summary>
    /// Plays level 1 (Locus) with its scene built in code, since the level scene files are not
    /// shipped: registers a builder for the scene with the scene loader, then runs the game.
    /// </summary>
    public static class LocusScene
    {
        public static void Main()
        {
            SceneLoader.RegisterCodeScene(@"data\levels\GreenLevel2.txscene", Build);
            Game.Main();
        }

        /// <summary>What the Locus scene holds for the game's own code to run.</summary>
        private static void Build()
        {
            TorqueObjectDatabase database = TorqueObjectDatabase.Instance;

            database.Register(new T2DSceneCamera { Name = "Camera", Size = new Vector2(100, 75) });

            foreach (string overlay in new[] { "Gwelcome", "GStartTest", "GStartTest1", "GStartTest2", "GreenGameOver", "GreenWin" })
                database.Register(new T2DStaticSprite { Name = overlay, ObjectType = "Overlay", Size = new Vector2(60, 20) });

            // Bullets hit enemies; enemies hit the ship.
            T2DSceneObject bullet = new T2DSceneObject { ObjectType = "Bullet", Size = new Vector2(1, 1) };
            bullet.Collision.CollidesWith.Add("Enemy");
            bullet.Components.AddComponent(new gp_DealsDamage { HitPoints = 1 });

            T2DSceneObject gun = new T2DSceneObject { ObjectType = "Gun" };
            gun.Components.AddComponent(new player_TimerShoots { Projectile = bullet, FireRate = 0.25f, ProjectileCount = 1, ProjectileSpeed = 60 });

            T2DSceneObject ship = new T2DSceneObject { Name = "Ship", ObjectType = "Player", Size = new Vector2(4, 4) };
            ship.Components.AddComponent(new in_DualStickControls { PlayerGun = gun, Acceleration = 20 });
            ship.Components.AddComponent(new gp_TakesDamagePlayer { PlayerHitPoints = 100, DestructionSound = "" });
            database.Register(ship);

            // The spawners S1-S21 stand in a ring around the ship; S1 is straight above it.
            for (int i = 1; i <= 21; i++)
            {
                T2DSceneObject enemy = new T2DSceneObject { ObjectType = "Enemy", Size = new Vector2(3, 3) };
                enemy.Collision.CollidesWith.Add("Player");
                enemy.Components.AddComponent(new gp_TakesDamage { HitPoints = 1, Points = 10, DestructionSound = "" });
                enemy.Components.AddComponent(new gp_DealsDamagePlayer { PlayerHitPoints = 10 });
                enemy.Components.AddComponent(new ai_MoveTowards { Target = ship, Speed = 8 });

                database.Register(new T2DSpawnObject
                {
                    Name = "S" + i,
                    Position = T2DVectorUtil.VectorFromAngle((i - 1) * 360f / 21) * 35,
                    SpawnTemplate = enemy,
                    SpawnTime = 2,
                    SpawnEnabled = true
                });
            }
        }
    }
}
