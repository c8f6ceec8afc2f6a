using System;
using System.Collections.Generic;
using GarageGames.Torque.Core;
using GarageGames.Torque.GameUtil;
using GarageGames.Torque.T2D;
using Microsoft.Xna.Framework;

namespace StarterGame2D.Tests
{
    /// <summary>
    /// Does the scene loader's part for the tests: what a level's scene would hold, registered
    /// when the game asks for that scene.
    /// </summary>
    static class TestScene
    {
        public const string Locus = @"data\levels\GreenLevel2.txscene";
        public const string Cordon = @"data\levels\OrangeLevel2.txscene";
        public const string Gyre = @"data\levels\WhiteLevel2.txscene";
        public const string Corona = @"data\levels\BlackLevel2.txscene";

        public static readonly string[] LocusOverlays = { "Gwelcome", "GStartTest", "GStartTest1", "GStartTest2", "GreenGameOver", "GreenWin" };

        private static readonly Dictionary<string, Action> _held = new Dictionary<string, Action>();

        /// <summary>At a game's start: drops the earlier tests' scenes, keeps those held for this one.</summary>
        public static void Renew()
        {
            foreach (string path in new[] { Locus, Cordon, Gyre, Corona })
                SceneLoader.RegisterCodeScene(path, _held.ContainsKey(path) ? _held[path] : null);
            _held.Clear();
        }

        /// <summary>The camera, visible overlays and enabled spawners, and the ship if one is given.</summary>
        public static void Hold(string path, string[] overlays, string[] spawners, Func<T2DSceneObject> ship = null)
        {
            _held[path] = () =>
            {
                Register(new T2DSceneCamera { Name = "Camera", Size = new Vector2(100, 75) });
                foreach (string name in overlays)
                    Register(new T2DStaticSprite { Name = name, ObjectType = "Overlay" });
                foreach (string name in spawners)
                    Register(new T2DSpawnObject { Name = name, SpawnEnabled = true });
                if (ship != null)
                    Register(ship());
            };
            SceneLoader.RegisterCodeScene(path, _held[path]);
        }

        public static string[] Numbered(string prefix, int count)
        {
            string[] names = new string[count];
            for (int i = 0; i < count; i++)
                names[i] = prefix + (i + 1);
            return names;
        }

        /// <summary>A bullet template that deals 1 damage to enemies.</summary>
        public static T2DSceneObject Bullet()
        {
            T2DSceneObject bullet = new T2DSceneObject { ObjectType = "Bullet", Size = new Vector2(1, 1) };
            bullet.Collision.CollidesWith.Add("Enemy");
            bullet.Components.AddComponent(new gp_DealsDamage { HitPoints = 1 });
            return bullet;
        }

        /// <summary>in_DualStickControls with a gun that carries player_TimerShoots firing Bullet().</summary>
        public static in_DualStickControls DualStick()
        {
            T2DSceneObject gun = new T2DSceneObject { ObjectType = "Gun" };
            gun.Components.AddComponent(new player_TimerShoots { Projectile = Bullet(), FireRate = 0.5f, ProjectileCount = 1, ProjectileSpeed = 50 });
            return new in_DualStickControls { PlayerGun = gun, Acceleration = 20 };
        }

        /// <summary>The player ship "Ship": its control component (DualStick() if none) and any others.</summary>
        public static T2DSceneObject Ship(TorqueComponent controls = null, params TorqueComponent[] components)
        {
            T2DSceneObject ship = new T2DSceneObject { Name = "Ship", ObjectType = "Player", Size = new Vector2(4, 4) };
            ship.Components.AddComponent(controls ?? DualStick());
            foreach (TorqueComponent component in components)
                ship.Components.AddComponent(component);
            return ship;
        }

        public static List<T2DSceneObject> OfType(string objectType)
        {
            return TorqueObjectDatabase.Instance.FindObjects<T2DSceneObject>().FindAll(o => o.ObjectType == objectType);
        }

        public static T2DSceneObject Register(T2DSceneObject obj)
        {
            TorqueObjectDatabase.Instance.Register(obj);
            return obj;
        }

        public static T Find<T>(string name) where T : class
        {
            return TorqueObjectDatabase.Instance.FindObject<T>(name);
        }

        public static bool On(string spawner)
        {
            return Find<T2DSpawnObject>(spawner).SpawnEnabled;
        }
    }
}
