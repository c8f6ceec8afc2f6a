/*
 * Checks the gameplay components one at a time in a bare scene started with Play.Start: guns,
 * enemy movement, spawners, damage and scoring, player death and respawn, fading and world wrap.
 * Each test builds objects with Thing, registers them, and advances time with game.Seconds or
 * single frames. It then asserts positions, velocities, counts, and the game's score and health.
 * Angles follow the convention the asserts show: 90 points to +X and 180 to +Y. Heading reads that
 * angle back from a velocity, so firing and movement directions can be compared with rotations.
 * Tests run a frame after MarkForDelete before relying on the removal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GarageGames.Torque.Materials;
using GarageGames.Torque.T2D;
using GarageGames.Torque.XNA;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Xunit;
using TorqueComponent = GarageGames.Torque.Core.TorqueComponent;

namespace StarterGame2D.Tests
{
    public class GameplayTests
    {
        /// <summary>
        /// Builds an unregistered 4 by 4 object with the given type and components. Callers
        /// register it themselves, or use it as a template to spawn from.
        /// </summary>
        private static T2DSceneObject Thing(string objectType, Vector2 position, params TorqueComponent[] components)
        {
            T2DSceneObject obj = new T2DSceneObject { ObjectType = objectType, Position = position, Size = new Vector2(4, 4) };
            foreach (TorqueComponent component in components)
                obj.Components.AddComponent(component);
            return obj;
        }

        /// <summary>
        /// Angle of the velocity seen from the origin, so a shot moving along +X reads 90 and one
        /// along +Y reads 180.
        /// </summary>
        private static float Heading(T2DSceneObject obj)
        {
            return T2DVectorUtil.AngleFromTarget(Vector2.Zero, obj.Physics.Velocity);
        }

        [Fact]
        public void J10_PlayerGunFiresOneThreeOrFiveShotsPerFireRateWithinTheCameraLimits()
        {
            Game game = Play.Start();
            // Camera at (10, 0), 100 by 80: its edges are 10 ± 50 and 0 ± 40. These give the (-40,
            // -40) and (60, 40) move limits each shot is expected to get.
            TestScene.Register(new T2DSceneCamera { Name = "Camera", Position = new Vector2(10, 0), Size = new Vector2(100, 80) });
            // Spread around the gun's 90 for each shot count: 3 shots 5 degrees apart, 5 shots 3.5
            // degrees apart.
            Dictionary<int, float[]> headings = new Dictionary<int, float[]>
            {
                { 1, new[] { 90f } }, { 3, new[] { 85f, 90f, 95f } }, { 5, new[] { 83f, 86.5f, 90f, 93.5f, 97f } }
            };
            foreach (KeyValuePair<int, float[]> volley in headings)
            {
                T2DSceneObject gun = TestScene.Register(Thing("Gun", new Vector2(1, 2),
                    new player_TimerShoots { Projectile = TestScene.Bullet(), FireRate = 1, ProjectileCount = volley.Key, ProjectileSpeed = 10 }));
                gun.Rotation = 90;
                // FireRate 1: nothing is fired by 0.9 s, and the volley is out by 1.1 s.
                game.Seconds(0.9);
                Assert.Empty(TestScene.OfType("Bullet"));
                game.Seconds(0.2);
                List<T2DSceneObject> shots = TestScene.OfType("Bullet");
                // Headings are rounded to 3 places and sorted, so the volley compares with the
                // list whatever order the shots were made in.
                Assert.Equal(volley.Value, shots.Select(s => (float)Math.Round(Heading(s), 3)).OrderBy(h => h));
                Assert.All(shots, s => Assert.Equal(new Vector2(-40, -40), s.WorldLimit.MoveLimitMin));
                Assert.All(shots, s => Assert.Equal(new Vector2(60, 40), s.WorldLimit.MoveLimitMax));
                Assert.All(shots, s => Assert.Equal(10, s.Physics.Velocity.Length(), 3));
                // The gun and its shots go before the next volley so OfType sees only the new
                // shots; the frame lets the deletions take effect.
                gun.MarkForDelete = true;
                shots.ForEach(s => s.MarkForDelete = true);
                game.RunOneFrame();
            }

            // A disabled gun fires nothing in 2 s, twice its rate.
            T2DSceneObject idle = TestScene.Register(Thing("Gun", Vector2.Zero,
                new player_TimerShoots { Projectile = TestScene.Bullet(), FireRate = 1, ProjectileCount = 1, Enabled = false }));
            game.Seconds(2);
            Assert.Empty(TestScene.OfType("Bullet"));
        }

        [Fact]
        public void J10_EnemyGunFiresAlongItsFacingWithinItsRandomWindowAndHoldsWhileDisabled()
        {
            Game game = Play.Start();
            // Disabled at first, so no shot in 3 s. Once it is enabled, the asserts put the first
            // shot after 0.9 s and by 2.1 s.
            ai_TimerShoots gun = new ai_TimerShoots { Projectile = TestScene.Bullet(), FireRate = 2, RateVariance = 1, ProjectileSpeed = 30, Enabled = false };
            T2DSceneObject enemy = TestScene.Register(Thing("Turret", new Vector2(3, 3), gun));
            // Facing 180 is +Y, so the shot's whole speed of 30 is on Y.
            enemy.Rotation = 180;
            game.Seconds(3);
            Assert.Empty(TestScene.OfType("Bullet"));
            gun.Enabled = true;
            game.Seconds(0.9);
            Assert.Empty(TestScene.OfType("Bullet"));
            game.Seconds(1.2);
            T2DSceneObject shot = TestScene.OfType("Bullet").First();
            Assert.Equal(0, shot.Physics.Velocity.X, 3);
            Assert.Equal(30, shot.Physics.Velocity.Y, 3);
        }

        [Fact]
        public void J11_EnemiesMoveDirectlyRandomlyTowardsAndTurnToFaceTheirTarget()
        {
            Game game = Play.Start();
            // Rotation takes FireAngle (45) at once while the motion follows Angle 180 (+Y). At 10
            // units/s for 1 s it ends near Y 10, with 0.1 of slack.
            T2DSceneObject direct = TestScene.Register(Thing("Enemy", Vector2.Zero, new ai_DirectVelocity { Angle = 180, FireAngle = 45, Speed = 10 }));
            Assert.Equal(45, direct.Rotation);
            game.Seconds(1, 16);
            Assert.Equal(0, direct.Position.X, 2);
            Assert.InRange(direct.Position.Y, 10, 10.1);

            for (int i = 0; i < 5; i++)
            {
                T2DSceneObject random = TestScene.Register(Thing("Enemy", Vector2.Zero, new ai_RandomVelocity
                {
                    MinAngle = 0, MaxAngle = 360, MinSpeed = 10, MaxSpeed = 20, MinRotationSpeed = -90, MaxRotationSpeed = 90
                }));
                // The asserts expect one draw to set rotation, speed and spin together, with draw
                // = rotation / 360. Rotation 180 gives draw 0.5, speed 10 + 5 = 15 and spin -90 +
                // 90 = 0, and the heading matches the rotation to one decimal.
                float draw = random.Rotation / 360;
                Assert.InRange(draw, 0, 1);
                Assert.Equal(10 + draw * 10, random.Physics.Velocity.Length(), 3);
                Assert.Equal(random.Rotation, Heading(random), 1);
                Assert.Equal(-90 + draw * 180, random.Physics.AngularVelocity, 3);
            }

            T2DSceneObject target = TestScene.Register(Thing("Player", new Vector2(30, 40)));
            // The target at (30, 40) lies 50 away along (0.6, 0.8), so Speed 5 gives (3, 4) after
            // one frame. Moving the target left, at the chaser's Y, turns the velocity to (-5, 0).
            ai_MoveTowards towards = new ai_MoveTowards { Target = target, Speed = 5 };
            T2DSceneObject chaser = TestScene.Register(Thing("Enemy", Vector2.Zero, towards));
            game.RunOneFrame();
            Assert.Equal(3, chaser.Physics.Velocity.X, 3);
            Assert.Equal(4, chaser.Physics.Velocity.Y, 3);
            target.Position = new Vector2(-100, chaser.Position.Y);
            game.RunOneFrame();
            Assert.Equal(-5, chaser.Physics.Velocity.X, 3);
            // With Enable false the chaser keeps its last velocity even though the target has
            // moved to the right.
            towards.Enable = false;
            target.Position = new Vector2(100, chaser.Position.Y);
            game.RunOneFrame();
            Assert.Equal(-5, chaser.Physics.Velocity.X, 3);

            // The target lies straight along -X from the watcher, heading -90. At 90 degrees/s for
            // 0.5 s the watcher turns 45 degrees from 0, the short way, to about -45. Disabling it
            // then freezes the rotation.
            ai_FaceObject facing = new ai_FaceObject { Target = target, RotateSpeed = 90 };
            T2DSceneObject watcher = TestScene.Register(Thing("Enemy", new Vector2(-100, 0), facing));
            target.Position = new Vector2(-200, 0);
            game.Seconds(0.5, 16);
            Assert.InRange(watcher.Rotation, -47, -45);
            facing.Enable = false;
            float rotation = watcher.Rotation;
            game.Seconds(0.5, 16);
            Assert.Equal(rotation, watcher.Rotation);
        }

        [Fact]
        public void J12_SpawnAreaStopsAtItsCountHonoursEnabledAndSideAndSpawnOnRemoveOnlyOnDeletion()
        {
            Game game = Play.Start();
            T2DSceneObject template = Thing("Spawn", Vector2.Zero);
            // Area centred at (10, 20), 100 by 50: its top edge is at Y 20 - 25 = -5 and it spans
            // X -40 to 60, where spawns are expected. Over 10 s at 0.5 s intervals it would make
            // about 20, but SpawnCount stops it at 3.
            T2DSceneObject area = Thing("Area", new Vector2(10, 20), new ai_SpawnArea
            {
                SpawnObject = template, SpawnCount = 3, SpawnTime = 0.5f, SpawnVariance = 0.1f, SpawnLocation = ai_SpawnArea.SpawnSide.Top
            });
            area.Size = new Vector2(100, 50);
            TestScene.Register(area);
            // A second area with SpawnEnabled false; the total of 3 shows it made none.
            TestScene.Register(Thing("Area", Vector2.Zero, new ai_SpawnArea
            {
                SpawnObject = template, SpawnCount = 3, SpawnTime = 0.5f, SpawnVariance = 0.1f, SpawnEnabled = false
            }));
            game.Seconds(10);
            List<T2DSceneObject> spawned = TestScene.OfType("Spawn");
            Assert.Equal(3, spawned.Count);
            Assert.All(spawned, s => Assert.Equal(-5, s.Position.Y));
            Assert.All(spawned, s => Assert.InRange(s.Position.X, -40, 60));
            spawned.ForEach(s => s.MarkForDelete = true);

            T2DSceneObject shard = Thing("Shard", Vector2.Zero);
            // Each rock spawns 2 shards 1 unit from itself, but only on deletion. Unregistering
            // directly makes none, while MarkForDelete plus a frame makes 2 around (5, 6).
            T2DSceneObject removed = TestScene.Register(Thing("Rock", new Vector2(7, 8), new ai_SpawnOnRemove { SpawnObject = shard, Count = 2, Offset = 1 }));
            T2DSceneObject deleted = TestScene.Register(Thing("Rock", new Vector2(5, 6), new ai_SpawnOnRemove { SpawnObject = shard, Count = 2, Offset = 1 }));
            GarageGames.Torque.Core.TorqueObjectDatabase.Instance.Unregister(removed);
            Assert.Empty(TestScene.OfType("Shard"));
            deleted.MarkForDelete = true;
            game.RunOneFrame();
            Assert.Equal(2, TestScene.OfType("Shard").Count);
            Assert.All(TestScene.OfType("Shard"), s => Assert.Equal(1, (s.Position - new Vector2(5, 6)).Length(), 3));
        }

        [Fact]
        public void J13_BulletsWearDownEnemiesScoreTheirPointsAndGiveEnergyOnlyJustPastAMilestone()
        {
            Game game = Play.Start();
            // Score 990 sits 10 below the 1000 milestone; health starts at 10.
            Game.Instance.PlayerScore = 990;
            Game.Instance.HealthLevel = 10;
            T2DSceneObject enemy = TestScene.Register(Thing("Enemy", new Vector2(20, 20), new gp_TakesDamage
            {
                HitPoints = 2, Points = 30, DestructionEffect = Thing("Boom", Vector2.Zero), HitEffect = Thing("Spark", Vector2.Zero), DestructionSound = "Explode"
            }));
            T2DSceneObject bullet = TestScene.Bullet();
            // The bullet at (21, 21) lies inside the 4 by 4 enemy at (20, 20), which spans 18 to
            // 22, so one frame brings the hit.
            bullet.Position = new Vector2(21, 21);
            TestScene.Register(bullet);
            game.RunOneFrame();
            // First hit: the bullet is gone, HitPoints drop from 2 to 1, a Spark is mounted on the
            // enemy, and no points are scored yet.
            Assert.False(bullet.IsRegistered);
            Assert.True(enemy.IsRegistered);
            Assert.Equal(1, enemy.Components.FindComponent<gp_TakesDamage>().HitPoints);
            Assert.Same(enemy, TestScene.OfType("Spark").Single().MountedTo);
            Assert.Equal(990, Game.Instance.PlayerScore);

            // The second hit destroys the enemy: 990 + 30 = 1020 passes 1000, so health rises by
            // 25 to 35. The Boom appears at the enemy's position and Explode is the last cue
            // played.
            T2DSceneObject second = (T2DSceneObject)bullet.Clone();
            TestScene.Register(second);
            game.RunOneFrame();
            Assert.False(enemy.IsRegistered || second.IsRegistered);
            Assert.Equal(1020, Game.Instance.PlayerScore);
            Assert.Equal(35, Game.Instance.HealthLevel);
            Assert.Equal(new Vector2(20, 20), TestScene.OfType("Boom").Single().Position);
            Assert.Equal("Explode", Game.Instance.SoundGroup.Cues.Last().Name);

            // 1020 + 20 = 1040 passes no milestone, so health stays at 35; an empty
            // DestructionSound is accepted.
            TestScene.Register(Thing("Enemy", new Vector2(20, 20), new gp_TakesDamage { HitPoints = 1, Points = 20, DestructionSound = "" }));
            TestScene.Register((T2DSceneObject)bullet.Clone());
            game.RunOneFrame();
            Assert.Equal(1040, Game.Instance.PlayerScore);
            Assert.Equal(35, Game.Instance.HealthLevel);
        }

        [Theory]
        [InlineData(1)]
        [InlineData(2)]
        [InlineData(3)]
        [InlineData(4)]
        public void J14_EnemiesWearDownTheLevelsPlayerWhoseDeathShowsGameOverThenTheMenu(int level)
        {
            // The arrays are indexed by level with null at 0, so levels 1 to 4 pick the matching
            // component, scene and game-over overlay.
            TorqueComponent takes = new TorqueComponent[] { null,
                new gp_TakesDamagePlayer { PlayerHitPoints = 20 }, new gp_TakesDamagePlayerCordon { PlayerHitPoints = 20 },
                new gp_TakesDamagePlayerGyre { PlayerHitPoints = 20 }, new gp_TakesDamagePlayerCorona { PlayerHitPoints = 20 } }[level];
            // A factory, since each of the three hits needs a fresh damage component.
            Func<TorqueComponent> deals = () => new TorqueComponent[] { null,
                new gp_DealsDamagePlayer { PlayerHitPoints = 8 }, new gp_DealsDamagePlayerCordon { PlayerHitPoints = 8 },
                new gp_DealsDamagePlayerGyre { PlayerHitPoints = 8 }, new gp_DealsDamagePlayerCorona { PlayerHitPoints = 8 } }[level];
            string scene = new[] { null, TestScene.Locus, TestScene.Cordon, TestScene.Gyre, TestScene.Corona }[level];
            string gameOver = new[] { null, "GreenGameOver", "OrangeGameOver", "WhiteGameOver", "BlackGameOver" }[level];
            TestScene.Hold(scene, new[] { gameOver }, new string[0], () => TestScene.Ship(null, takes));

            Game game = Play.ToMenu();
            // Levels 2 and 4 need the full game: the purchase is marked, trial mode is turned off
            // and the menu is reloaded before navigating.
            if (level == 2 || level == 4)
            {
                Guide.MarkGameBought();
                Guide.SimulateTrialMode = false;
                Game.Instance.LoadMainMenu();
            }
            // Menu path: level 1 is Enter, level 2 is one Down then Enter, and level 4 is three
            // Downs then Enter; level 3 is reached with Escape.
            for (int down = 1; down < level && level != 3; down++)
                game.Type("Down");
            game.Type(level == 3 ? "Escape" : "Enter");
            game.RunOneFrame();
            Assert.Equal(20, Game.Instance.HealthLevel);

            // Each enemy at (1, 1) deals 8 and is removed on contact: health goes from 20 to 12,
            // 4, then -4, after which the ship is gone.
            for (int hit = 1; hit <= 3; hit++)
            {
                T2DSceneObject enemy = Thing("Enemy", new Vector2(1, 1), deals());
                enemy.Collision.CollidesWith.Add("Player");
                TestScene.Register(enemy);
                game.RunOneFrame();
                Assert.False(enemy.IsRegistered);
                Assert.Equal(20 - 8 * hit, Game.Instance.HealthLevel);
            }
            Assert.Null(TestScene.Find<T2DSceneObject>("Ship"));
            // Game over shows between 2.8 s and 3 s after death, with time stopped. The main menu
            // follows 3 s later with the time scale back at 1.
            game.Seconds(2.8);
            Assert.False(TestScene.Find<T2DSceneObject>(gameOver).Visible);
            game.Seconds(0.2);
            Assert.True(TestScene.Find<T2DSceneObject>(gameOver).Visible);
            Assert.Equal(0, TorqueEngineComponent.Instance.GameTimeScale);
            game.Seconds(3);
            Assert.IsType<GuiMainMenu>(Play.Screen);
            Assert.Equal(1, TorqueEngineComponent.Instance.GameTimeScale);
        }

        [Fact]
        public void J15_PlayerComponentSpawnsItsTemplateWithItsStartingHitPointsAndRespawnsOnceTwoSecondsAfterDeath()
        {
            Game game = Play.Start();
            // A template with 5 HitPoints; registering the spawner spawns one copy at once and
            // sets health to 5.
            T2DSceneObject template = Thing("Player", Vector2.Zero, new gp_TakesDamage { HitPoints = 5 });
            Assert.True(GarageGames.Torque.Core.TorqueObjectDatabase.Instance.Register(Thing("Spawner", Vector2.Zero, new gp_PlayerComponent { Playa = template })));
            Assert.Single(TestScene.OfType("Player"));
            Assert.Equal(5, Game.Instance.HealthLevel);

            // Two deaths in a row bring a single respawn 2 s later (absent at 1.9 s, present at
            // 2.1 s). Health and the template's HitPoints are still 5, and no further respawn
            // comes in the next 3 s.
            gp_PlayerComponent.DeadPlayer(null);
            gp_PlayerComponent.DeadPlayer(null);
            game.Seconds(1.9);
            Assert.Single(TestScene.OfType("Player"));
            game.Seconds(0.2);
            Assert.Equal(2, TestScene.OfType("Player").Count);
            Assert.Equal(5, Game.Instance.HealthLevel);
            Assert.Equal(5, template.Components.FindComponent<gp_TakesDamage>().HitPoints);
            game.Seconds(3);
            Assert.Equal(2, TestScene.OfType("Player").Count);

            // A second spawner fails to register and spawns nothing.
            Assert.False(GarageGames.Torque.Core.TorqueObjectDatabase.Instance.Register(Thing("Spawner", Vector2.Zero, new gp_PlayerComponent { Playa = template })));
            Assert.Equal(2, TestScene.OfType("Player").Count);
        }

        [Fact]
        public void J16_FadeoutFadesAndRemovesOnCreateFadeInRaisesAndASpriteWithoutMaterialIsRefused()
        {
            Game game = Play.Start();
            SimpleMaterial material = new SimpleMaterial();
            T2DStaticSprite fading = new T2DStaticSprite { Material = material };
            // FadeOutOnCreate on a 2 s fade: registering the sprite makes its material translucent
            // and colour blended. At 1 s both sprites are at 0.5 visibility, one going down from 1
            // and one up from 0.
            fading.Components.AddComponent(new T2DFadeoutComponent { FadeSeconds = 2, FadeOutOnCreate = true, RemoveOnFadeout = true });
            TestScene.Register(fading);
            Assert.True(material.IsTranslucent && material.IsColorBlended);
            T2DStaticSprite fadingIn = new T2DStaticSprite { Material = new SimpleMaterial(), VisibilityLevel = 0 };
            T2DFadeoutComponent fadeIn = new T2DFadeoutComponent { FadeSeconds = 2 };
            fadingIn.Components.AddComponent(fadeIn);
            TestScene.Register(fadingIn);
            fadeIn.FadeIn();

            game.Seconds(1);
            Assert.Equal(0.5f, fading.VisibilityLevel, 2);
            Assert.Equal(0.5f, fadingIn.VisibilityLevel, 2);
            // At 2.1 s the fade-out has removed its sprite, while the fade-in one stays
            // registered.
            game.Seconds(1.1);
            Assert.False(fading.IsRegistered);
            Assert.True(fadingIn.IsRegistered);

            // A plain scene object has no material, so registering it with a fade component
            // throws.
            T2DSceneObject plain = Thing("Effect", Vector2.Zero, new T2DFadeoutComponent());
            Assert.Throws<InvalidOperationException>(() => TestScene.Register(plain));
        }

        [Fact]
        public void J17_WorldWrapSendsAnObjectAtEachLimitToTheOppositeOne()
        {
            Play.Start();
            T2DSceneObject ship = new T2DSceneObject { Size = new Vector2(5, 5) };
            ship.WorldLimit.MoveLimitMin = new Vector2(-50, -40);
            ship.WorldLimit.MoveLimitMax = new Vector2(50, 40);
            // Limits are ±50 on X and ±40 on Y with a 5 by 5 ship. Each position near a limit
            // wraps to the opposite side, and the inner point (10, 10) stays put.
            Vector2[] from = { new Vector2(46, 0), new Vector2(-46, 0), new Vector2(0, 36), new Vector2(0, -36), new Vector2(10, 10) };
            Vector2[] to = { new Vector2(-44.9f, 0), new Vector2(45, 0), new Vector2(0, -34.9f), new Vector2(0, 35), new Vector2(10, 10) };
            for (int i = 0; i < from.Length; i++)
            {
                ship.Position = from[i];
                // The callback is given no other object and null refs; only the change in position
                // is checked.
                T2DResolveCollisionDelegate resolve = null;
                T2DCollisionMaterial material = null;
                miscDelegates.WorldWrapLimit(ship, null, null, ref resolve, ref material);
                Assert.Equal(to[i], ship.Position);
            }
        }
    }
}
