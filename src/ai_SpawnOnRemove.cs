/*
 * A Torque X component that, when its owning scene object is unregistered after being marked for
 * deletion, clones a template object Count times and registers each clone around the owner's last
 * position. _OnRegister caches the owner. _OnUnregister checks MarkForDelete before calling
 * _spawnStuff, so a removal without that flag spawns nothing. CopyTo carries the three settings
 * over to component copies.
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
    public class ai_SpawnOnRemove : TorqueComponent
    {
        private T2DSceneObject _sceneObject;

        /// <summary>
        /// Template that every spawn is cloned from; CopyTo hands the same reference on, so copies
        /// share one template.
        /// </summary>
        private T2DSceneObject _spawnObject;
        private int _count;
        /// <summary>
        /// Radius from the owner's position at which each clone is placed.
        /// </summary>
        private float _offset;

        public T2DSceneObject SceneObject
        {
            get { return (Owner as T2DSceneObject); }
        }

        public T2DSceneObject SpawnObject
        {
            get { return _spawnObject; }
            set { _spawnObject = value; }
        }

        [TorqueXmlSchemaType(DefaultValue = "1")]
        public int Count
        {
            get { return _count; }
            set { _count = value; }
        }

        [TorqueXmlSchemaType(DefaultValue = "1")]
        public float Offset
        {
            get { return _offset; }
            set { _offset = value; }
        }

        public override void CopyTo(TorqueComponent obj)
        {
            base.CopyTo(obj);
            ai_SpawnOnRemove exportObj = obj as ai_SpawnOnRemove;
            exportObj.SpawnObject = SpawnObject;
            exportObj.Count = Count;
            exportObj.Offset = Offset;
        }

        protected override bool _OnRegister(TorqueObject owner)
        {
            if (!base._OnRegister(owner) || !(owner is T2DSceneObject)) return false;

            _sceneObject = (T2DSceneObject)owner;

            return true;
        }

        protected override void _OnUnregister()
        {
            base._OnUnregister();

            // Only removals with MarkForDelete set spawn anything. The owner's Position is read
            // afterwards in _spawnStuff as the spawn centre.
            if(_sceneObject.MarkForDelete) _spawnStuff();
        }

        protected override void _RegisterInterfaces(TorqueObject owner) { base._RegisterInterfaces(owner); }
        private void _spawnStuff()
        {
            // A Count of zero or less makes no clones.
            for (int i = 0; i < _count; i++)
            {
                T2DSceneObject spawn = _spawnObject.Clone() as T2DSceneObject;

                // A half-random spawn offset, to avoid cases where a mob spawned on top of the player whenever they died.
                double angleMod = miscDelegates.statRand.NextDouble()*2; 
                
                // angleMod is in radians within [0, 2), so clones land on an arc of roughly 0 to
                // 115 degrees around the owner at radius Offset. For example, Offset 1 and angle 0
                // gives (x + 1, y).
                spawn.Position = new Vector2(_sceneObject.Position.X + (float)Math.Cos(angleMod) * _offset, _sceneObject.Position.Y + (float)Math.Sin(angleMod) * _offset);

                // Registering adds the clone to the object database so it becomes live in the
                // scene.
                TorqueObjectDatabase.Instance.Register(spawn);
            }
        }
    }
}
