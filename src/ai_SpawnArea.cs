/*
 * Spawns clones of a template scene object in or around the owner's rectangle on a randomized
 * timer. Registration computes a minimum delay and a variance window, draws the first fire time,
 * and adds the component to the process list. Each tick then adds dt to the elapsed time. Once
 * that passes the fire time, fireSpawn clones the template, places it by SpawnLocation, and
 * registers it. No spawn happens after SpawnCount clones, while SpawnEnabled is false, or while no
 * template is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;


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
    public class ai_SpawnArea : TorqueComponent, ITickObject
    {
        /// <summary>
        /// The order matters: Edges and LeftTopRight are resolved by casting random integers
        /// starting at 3 to this enum. With the order shown, 3 to 6 are Top, Left, Right and
        /// Bottom.
        /// </summary>
        public enum SpawnSide { Area, Edges, Center, Top, Left, Right, Bottom, LeftTopRight };


        #region Fields and Props

        T2DSceneObject _spawnObject;
        T2DSceneObject _sceneObject;
        int _spawnCount;
        /// <summary>
        /// Counts clones registered so far. It is compared with _spawnCount before every spawn and
        /// is not reset in this class.
        /// </summary>
        int _currentCount = 0;
        float _spawnTime;
        float _spawnVariance;
        SpawnSide _spawnLocation = SpawnSide.Area;
        bool _spawnEnabled = true;
        /// <summary>
        /// Time since the last spawn, in the same units as dt. It is reset only when a spawn
        /// actually happens.
        /// </summary>
        float _currentTime = 0;
        /// <summary>
        /// Lower bound of the random delay between spawns, clamped at 0.
        /// </summary>
        float _minTime;
        float _fireTime;
        /// <summary>
        /// Width of the delay window, twice the variance, so the delay spans SpawnTime minus to
        /// plus SpawnVariance when no clamping occurs.
        /// </summary>
        float _diffTime;

        public T2DSceneObject SceneObject
        {
            get
            {
                return Owner as T2DSceneObject;
            }
        }

        public T2DSceneObject SpawnObject
        {
            get
            {
                return _spawnObject;
            }
            set
            {
                _spawnObject = value;
            }
        }

        [TorqueXmlSchemaType(DefaultValue="50")]
        public int SpawnCount
        {
            get
            {
                return _spawnCount;
            }
            set
            {
                _spawnCount = value;
            }
        }

        [TorqueXmlSchemaType(DefaultValue="2")]
        public float SpawnTime
        {
            get
            {
                return _spawnTime;
            }
            set
            {
                _spawnTime = value;
            }
        }

        [TorqueXmlSchemaType(DefaultValue="1")]
        public float SpawnVariance
        {
            get
            {
                return _spawnVariance;
            }
            set
            {
                _spawnVariance = value;
            }
        }

        [TorqueXmlSchemaType(DefaultValue = "true")]
        public bool SpawnEnabled
        {
            get
            {
                return _spawnEnabled;
            }
            set
            {
                _spawnEnabled = value;
            }
        }

        [TorqueXmlSchemaType(DefaultValue = "Area")]
        public SpawnSide SpawnLocation
        {
            get
            {
                return _spawnLocation;
            }
            set
            {
                _spawnLocation = value;
            }
        }

        #endregion

        public void ProcessTick(Move move, float dt)
        {
            // Elapsed time keeps growing while spawning is disabled or capped. fireSpawn is then
            // called on every tick but does nothing, so re-enabling spawns on the very next tick.
            _currentTime += dt;
            if (_currentTime > _fireTime)
            {
                fireSpawn();
            }
        }

        public void InterpolateTick(float k)
        {
            // nothing happens here
        }

        /// <summary>
        /// Copies the configuration only. The clone starts with a count of zero and draws its own
        /// timer at registration. Both components refer to the same SpawnObject template.
        /// </summary>
        public override void CopyTo(TorqueComponent obj)
        {
            base.CopyTo(obj);

            ai_SpawnArea saObj = obj as ai_SpawnArea;

            saObj.SpawnObject = SpawnObject;
            saObj.SpawnCount = SpawnCount;
            saObj.SpawnTime = SpawnTime;
            saObj.SpawnVariance = SpawnVariance;
            saObj.SpawnEnabled = SpawnEnabled;
            saObj.SpawnLocation = SpawnLocation;
        }

        protected override bool _OnRegister(TorqueObject owner)
        {
            if (!base._OnRegister(owner) || !(owner is T2DSceneObject))
                return false;

            _sceneObject = (T2DSceneObject)owner;

            // Example: SpawnTime 2 and SpawnVariance 1 give a minimum of 1 and a window of 2, so
            // delays fall from 1 up to 3. SpawnTime 0.5 with variance 1 clamps the minimum to 0,
            // giving delays from 0 up to 2. These values are computed only here, so later property
            // changes don't alter the intervals.
            _minTime = MathHelper.Max(0, _spawnTime - _spawnVariance);

            _diffTime = _spawnVariance * 2;

            _fireTime = _minTime + _diffTime * (float)miscDelegates.statRand.NextDouble();

            // Hooks ProcessTick into the engine's per-tick updates for this owner.
            ProcessList.Instance.AddTickCallback(Owner, this);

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

        private void fireSpawn()
        {
            if (_currentCount < _spawnCount && _spawnEnabled)
            {
                // Returning before the timer resets means a spawn happens on the first tick after
                // a template is assigned.
                if (_spawnObject == null) return;

                // The next delay is drawn and the elapsed time is cleared before the clone is
                // placed.
                _fireTime = _minTime + _diffTime * (float)miscDelegates.statRand.NextDouble();
                _currentTime =0;

                T2DSceneObject newSpawn = _spawnObject.Clone() as T2DSceneObject;

                SpawnSide spawnLoc = _spawnLocation;

                // Edges resolves to a random side each time a clone spawns, not once per spawner.
                if(_spawnLocation == SpawnSide.Edges)
                    spawnLoc = (SpawnSide)miscDelegates.statRand.Next(3,7);

                if(_spawnLocation == SpawnSide.LeftTopRight)
                    spawnLoc = (SpawnSide)miscDelegates.statRand.Next(3,6);

                switch (spawnLoc)
                {
                    case SpawnSide.Area:
                        // Random point within the owner's bounds. For an owner at (100, 50) of
                        // size (40, 20), x falls in 80 to 120 and y in 40 to 60.
                        newSpawn.Position =
                            new Vector2((float)miscDelegates.statRand.NextDouble() * _sceneObject.Size.X +
                            (_sceneObject.Position.X - _sceneObject.Size.X / 2),
                            (float)miscDelegates.statRand.NextDouble() * _sceneObject.Size.Y +
                             (_sceneObject.Position.Y - _sceneObject.Size.Y / 2));
                        break;

                    case SpawnSide.Center:

                        newSpawn.Position = _sceneObject.Position;

                        break;

                    case SpawnSide.Top:

                        // Random x along the edge at Position.Y minus half the height, which is y
                        // = 40 in the example above.
                        newSpawn.Position = new Vector2
                            ((float)miscDelegates.statRand.NextDouble() * _sceneObject.Size.X +
                            (_sceneObject.Position.X - _sceneObject.Size.X / 2),
                            _sceneObject.Position.Y - _sceneObject.Size.Y / 2);

                        break;

                    case SpawnSide.Left:
                        // Fixed x at the left bound (80 in the example), with random y across the
                        // height.
                        newSpawn.Position =
                            new Vector2(_sceneObject.Position.X - _sceneObject.Size.X / 2,
                            (float)miscDelegates.statRand.NextDouble() * _sceneObject.Size.Y +
                             (_sceneObject.Position.Y - _sceneObject.Size.Y / 2));
                        break;

                    case SpawnSide.Right:
                        // Fixed x at the right bound (120 in the example), with random y across
                        // the height.
                        newSpawn.Position =
                            new Vector2(_sceneObject.Position.X + _sceneObject.Size.X / 2,
                            (float)miscDelegates.statRand.NextDouble() * _sceneObject.Size.Y +
                             (_sceneObject.Position.Y - _sceneObject.Size.Y / 2));
                        break;

                    case SpawnSide.Bottom:

                        // Random x along the edge at Position.Y plus half the height, which is y =
                        // 60 in the example.
                        newSpawn.Position = new Vector2
                            ((float)miscDelegates.statRand.NextDouble() * _sceneObject.Size.X +
                            (_sceneObject.Position.X - _sceneObject.Size.X / 2),
                            _sceneObject.Position.Y + _sceneObject.Size.Y / 2);

                        break;
                }

                // Registering adds the positioned clone to the scene. Its own components, such as
                // ai_DirectVelocity, register with it.
                TorqueObjectDatabase.Instance.Register(newSpawn);

                _currentCount++;
            }
        }


    }
}
