// Stand-in for Torque X (GarageGames.Torque.T2D): 2D scene objects with plain movement, mounts and box collisions.
using System;
using System.Collections.Generic;
using GarageGames.Torque.Core;
using GarageGames.Torque.Materials;
using GarageGames.Torque.Sim;
using Microsoft.Xna.Framework;

namespace GarageGames.Torque.T2D
{
    /// <summary>
    /// Imitates 2D scene objects. Each T2DSceneObject carries physics, collision and world-limit
    /// components. The static _Step moves unmounted objects by velocity times dt, puts mounted ones
    /// on their mount, then runs the collision callbacks for box overlaps, filtered by CollidesWith
    /// against ObjectType, and finally unregisters objects marked for delete. Overlap compares the
    /// distance between centres with half the summed sizes and ignores Rotation. Spawners register
    /// clones of a template on their ticks. Unregistering an object also unregisters the objects
    /// mounted to it as owned. T2DVectorUtil converts between vectors and degree angles, where 0
    /// points up the screen and angles grow clockwise with Y downward.
    /// </summary>
    public class T2DCollisionInfo { }

    public class T2DCollisionMaterial { }

    public delegate void T2DOnCollisionDelegate(T2DSceneObject ourObject, T2DSceneObject theirObject, T2DCollisionInfo info, ref T2DResolveCollisionDelegate resolve, ref T2DCollisionMaterial physicsMaterial);

    public delegate void T2DResolveCollisionDelegate(T2DSceneObject ourObject, T2DSceneObject theirObject, T2DCollisionInfo info);

    public class T2DPhysicsComponent : TorqueComponent
    {
        /// <summary>Resolves a collision by marking our object for delete.</summary>
        public static readonly T2DResolveCollisionDelegate KillCollision = (ourObject, theirObject, info) => ourObject.MarkForDelete = true;

        public Vector2 Velocity { get; set; }

        public float VelocityX
        {
            get { return Velocity.X; }
            set { Velocity = new Vector2(value, Velocity.Y); }
        }

        public float VelocityY
        {
            get { return Velocity.Y; }
            set { Velocity = new Vector2(Velocity.X, value); }
        }

        public float AngularVelocity { get; set; }

        public override void CopyTo(TorqueComponent obj)
        {
            T2DPhysicsComponent physics = (T2DPhysicsComponent)obj;
            physics.Velocity = Velocity;
            physics.AngularVelocity = AngularVelocity;
        }
    }

    public class T2DCollisionComponent : TorqueComponent
    {
        public T2DOnCollisionDelegate OnCollision { get; set; }

        public T2DResolveCollisionDelegate ResolveCollision { get; set; }

        /// <summary>The object types this object collides with (a scene's setting); empty: all.</summary>
        public List<string> CollidesWith { get; private set; } = new List<string>();

        public override void CopyTo(TorqueComponent obj)
        {
            T2DCollisionComponent collision = (T2DCollisionComponent)obj;
            collision.OnCollision = OnCollision;
            collision.ResolveCollision = ResolveCollision;
            collision.CollidesWith = new List<string>(CollidesWith);
        }
    }

    public class T2DWorldLimitComponent : TorqueComponent
    {
        public Vector2 MoveLimitMin { get; set; }

        public Vector2 MoveLimitMax { get; set; }

        public override void CopyTo(TorqueComponent obj)
        {
            T2DWorldLimitComponent limit = (T2DWorldLimitComponent)obj;
            limit.MoveLimitMin = MoveLimitMin;
            limit.MoveLimitMax = MoveLimitMax;
        }
    }

    /// <summary>
    /// A scene object. Rotation is in degrees, 0 up the screen (Y grows downward), clockwise
    /// positive. Each tick it moves by its velocity, or follows its mount.
    /// </summary>
    public class T2DSceneObject : TorqueObject
    {
        private bool _ownedByMount;

        public T2DSceneObject()
        {
            Components.AddComponent(new T2DPhysicsComponent());
            Components.AddComponent(new T2DCollisionComponent());
            Components.AddComponent(new T2DWorldLimitComponent());
        }

        public Vector2 Position { get; set; }

        public Vector2 Size { get; set; }

        public float Rotation { get; set; }

        public bool Visible { get; set; } = true;

        public float VisibilityLevel { get; set; } = 1;

        /// <summary>The type name that CollidesWith lists refer to (a scene's setting).</summary>
        public string ObjectType { get; set; }

        public bool TrackMountRotation { get; set; } = true;

        public bool InheritMountVisibility { get; set; }

        public T2DSceneObject MountedTo { get; private set; }

        public T2DPhysicsComponent Physics { get { return Components.FindComponent<T2DPhysicsComponent>(); } }

        public T2DCollisionComponent Collision { get { return Components.FindComponent<T2DCollisionComponent>(); } }

        public T2DWorldLimitComponent WorldLimit { get { return Components.FindComponent<T2DWorldLimitComponent>(); } }

        /// <summary>Keeps this object on its mount; an owned object goes when its mount goes.</summary>
        public void Mount(T2DSceneObject mount, string linkPoint, bool ownedByMount)
        {
            MountedTo = mount;
            _ownedByMount = ownedByMount;
            _FollowMount();
        }

        internal override void _OnCloned()
        {
            MountedTo = null;
        }

        internal override void _OnUnregistered()
        {
            foreach (T2DSceneObject obj in TorqueObjectDatabase.Instance.FindObjects<T2DSceneObject>())
                if (obj.MountedTo == this && obj._ownedByMount)
                    TorqueObjectDatabase.Instance.Unregister(obj);
        }

        private void _FollowMount()
        {
            Position = MountedTo.Position;
            if (TrackMountRotation)
                Rotation = MountedTo.Rotation;
            if (InheritMountVisibility)
                Visible = MountedTo.Visible;
        }

        private bool _Overlaps(T2DSceneObject other)
        {
            return Math.Abs(Position.X - other.Position.X) * 2 < Size.X + other.Size.X
                && Math.Abs(Position.Y - other.Position.Y) * 2 < Size.Y + other.Size.Y;
        }

        // After the tick callbacks: movement, mounts, collisions, then deletions.
        internal static void _Step(float dt)
        {
            List<T2DSceneObject> objects = TorqueObjectDatabase.Instance.FindObjects<T2DSceneObject>();
            foreach (T2DSceneObject obj in objects)
            {
                if (obj.MountedTo != null)
                    continue;
                obj.Position += obj.Physics.Velocity * dt;
                obj.Rotation += obj.Physics.AngularVelocity * dt;
            }
            foreach (T2DSceneObject obj in objects)
                if (obj.MountedTo != null)
                    obj._FollowMount();
            Dictionary<string, List<T2DSceneObject>> byType = new Dictionary<string, List<T2DSceneObject>>();
            foreach (T2DSceneObject obj in objects)
            {
                List<T2DSceneObject> ofType;
                if (!byType.TryGetValue(obj.ObjectType ?? "", out ofType))
                    byType[obj.ObjectType ?? ""] = ofType = new List<T2DSceneObject>();
                ofType.Add(obj);
            }
            foreach (T2DSceneObject ours in objects)
            {
                T2DCollisionComponent collision = ours.Collision;
                if (collision.OnCollision == null)
                    continue;
                List<T2DSceneObject> candidates = objects;
                if (collision.CollidesWith.Count > 0)
                {
                    candidates = new List<T2DSceneObject>();
                    foreach (string type in collision.CollidesWith)
                        if (byType.ContainsKey(type))
                            candidates.AddRange(byType[type]);
                }
                foreach (T2DSceneObject theirs in candidates)
                {
                    if (collision.OnCollision == null || !ours.IsRegistered || ours.MarkForDelete)
                        break;
                    if (theirs == ours || !theirs.IsRegistered || theirs.MarkForDelete || !ours._Overlaps(theirs))
                        continue;
                    T2DResolveCollisionDelegate resolve = collision.ResolveCollision;
                    T2DCollisionMaterial material = new T2DCollisionMaterial();
                    T2DCollisionInfo info = new T2DCollisionInfo();
                    collision.OnCollision(ours, theirs, info, ref resolve, ref material);
                    if (resolve != null)
                        resolve(ours, theirs, info);
                }
            }
            foreach (T2DSceneObject obj in objects)
                if (obj.MarkForDelete)
                    TorqueObjectDatabase.Instance.Unregister(obj);
        }
    }

    public class T2DSceneCamera : T2DSceneObject
    {
        public float FarDistance { get; set; }

        /// <summary>The top-left corner of the camera's view rectangle.</summary>
        public Vector2 SceneMin { get { return Position - Size / 2; } }

        /// <summary>The bottom-right corner of the camera's view rectangle.</summary>
        public Vector2 SceneMax { get { return Position + Size / 2; } }

        public void SetPosition(Vector2 position, bool resetInterpolation)
        {
            Position = position;
        }
    }

    /// <summary>While SpawnEnabled, registers a clone of SpawnTemplate at its position every SpawnTime seconds.</summary>
    public class T2DSpawnObject : T2DSceneObject, ITickObject
    {
        private float _waited;

        public bool SpawnEnabled { get; set; }

        public T2DSceneObject SpawnTemplate { get; set; }

        public float SpawnTime { get; set; } = 1;

        public void ProcessTick(Move move, float dt)
        {
            if (!SpawnEnabled || SpawnTemplate == null)
                return;
            _waited += dt;
            if (_waited < SpawnTime)
                return;
            _waited = 0;
            T2DSceneObject spawn = (T2DSceneObject)SpawnTemplate.Clone();
            spawn.Position = Position;
            TorqueObjectDatabase.Instance.Register(spawn);
        }

        public void InterpolateTick(float k) { }

        internal override void _OnRegistered()
        {
            ProcessList.Instance.AddTickCallback(this, this);
        }
    }

    public class T2DStaticSprite : T2DSceneObject
    {
        public SimpleMaterial Material { get; set; }
    }

    public class T2DScroller : T2DSceneObject
    {
        public SimpleMaterial Material { get; set; }
    }

    public class T2DAnimationData
    {
        public SimpleMaterial Material { get; set; }
    }

    public class T2DAnimatedSprite : T2DSceneObject
    {
        public T2DAnimationData AnimationData { get; set; }
    }

    public static class T2DVectorUtil
    {
        /// <summary>The unit vector of an angle: (sin a, -cos a).</summary>
        public static Vector2 VectorFromAngle(float degrees)
        {
            double radians = degrees * Math.PI / 180;
            return new Vector2((float)Math.Sin(radians), (float)-Math.Cos(radians));
        }

        /// <summary>The angle a stick points at, its up (+Y) being 0 and right 90.</summary>
        public static float AngleFromInput(Vector2 stick)
        {
            return _Degrees(Math.Atan2(stick.X, stick.Y));
        }

        public static float AngleFromTarget(Vector2 from, Vector2 to)
        {
            return _Degrees(Math.Atan2(to.X - from.X, -(to.Y - from.Y)));
        }

        public static Vector2 VelocityFromTarget(Vector2 from, Vector2 to, float speed)
        {
            Vector2 offset = to - from;
            float length = offset.Length();
            return length == 0 ? Vector2.Zero : offset / length * speed;
        }

        private static float _Degrees(double radians)
        {
            float degrees = (float)(radians * 180 / Math.PI);
            return degrees < 0 ? degrees + 360 : degrees;
        }
    }
}
