// Stand-in for Torque X (GarageGames.Torque.Core): objects, components and the object database.
using System;
using System.Collections;
using System.Collections.Generic;

namespace GarageGames.Torque.Core
{
    [AttributeUsage(AttributeTargets.All)]
    public class TorqueXmlSchemaTypeAttribute : Attribute
    {
        public string DefaultValue { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class TorqueXmlSchemaDependencyAttribute : Attribute
    {
        public Type Type { get; set; }
    }

    public static class Assert
    {
        public static void Fatal(bool condition, string message)
        {
            if (!condition)
                throw new InvalidOperationException(message);
        }
    }

    public abstract class TorqueComponent
    {
        public TorqueObject Owner { get; private set; }

        protected internal virtual void _RegisterInterfaces(TorqueObject owner) { Owner = owner; }

        protected internal virtual bool _OnRegister(TorqueObject owner) { return true; }

        protected internal virtual void _OnUnregister() { }

        public virtual void CopyTo(TorqueComponent obj) { }
    }

    public class TorqueComponentContainer : IEnumerable<TorqueComponent>
    {
        private readonly List<TorqueComponent> _components = new List<TorqueComponent>();

        public void AddComponent(TorqueComponent component) { _components.Add(component); }

        public T FindComponent<T>() where T : class
        {
            foreach (TorqueComponent component in _components)
                if (component is T)
                    return component as T;
            return null;
        }

        public IEnumerator<TorqueComponent> GetEnumerator() { return _components.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class TorqueObject
    {
        internal int _registrationIndex;

        public string Name { get; set; }

        public bool IsRegistered { get; internal set; }

        public bool MarkForDelete { get; set; }

        public TorqueComponentContainer Components { get; private set; } = new TorqueComponentContainer();

        /// <summary>
        /// A new, unregistered object of the same type with this object's values, no name, and a
        /// copy of each component made through that component's CopyTo.
        /// </summary>
        public virtual TorqueObject Clone()
        {
            TorqueObject obj = (TorqueObject)MemberwiseClone();
            obj.Name = null;
            obj.IsRegistered = false;
            obj.MarkForDelete = false;
            obj.Components = new TorqueComponentContainer();
            foreach (TorqueComponent component in Components)
            {
                TorqueComponent copy = (TorqueComponent)Activator.CreateInstance(component.GetType());
                component.CopyTo(copy);
                obj.Components.AddComponent(copy);
            }
            obj._OnCloned();
            return obj;
        }

        internal virtual void _OnCloned() { }

        internal virtual void _OnRegistered() { }

        internal virtual void _OnUnregistered() { }
    }

    public class TorqueObjectDatabase
    {
        private readonly List<TorqueObject> _objects = new List<TorqueObject>();
        private int _nextIndex;

        public static TorqueObjectDatabase Instance { get; internal set; } = new TorqueObjectDatabase();

        internal int NextIndex { get { return _nextIndex; } }

        /// <summary>
        /// Makes the object findable by name, then registers its components in order: all get
        /// _RegisterInterfaces, then each _OnRegister; one that refuses fails the registration.
        /// </summary>
        public bool Register(TorqueObject obj)
        {
            if (obj.IsRegistered)
                return false;
            obj.IsRegistered = true;
            obj._registrationIndex = _nextIndex++;
            _objects.Add(obj);
            List<TorqueComponent> components = new List<TorqueComponent>(obj.Components);
            foreach (TorqueComponent component in components)
                component._RegisterInterfaces(obj);
            foreach (TorqueComponent component in components)
            {
                if (!component._OnRegister(obj))
                {
                    obj.IsRegistered = false;
                    _objects.Remove(obj);
                    return false;
                }
            }
            obj._OnRegistered();
            return true;
        }

        public void Unregister(TorqueObject obj)
        {
            if (!obj.IsRegistered)
                return;
            foreach (TorqueComponent component in new List<TorqueComponent>(obj.Components))
                component._OnUnregister();
            obj.IsRegistered = false;
            _objects.Remove(obj);
            obj._OnUnregistered();
        }

        public T FindObject<T>(string name) where T : class
        {
            foreach (TorqueObject obj in _objects)
                if (obj.Name == name && obj is T)
                    return obj as T;
            return null;
        }

        /// <summary>All registered objects of a type, in registration order.</summary>
        public List<T> FindObjects<T>() where T : class
        {
            List<T> found = new List<T>();
            foreach (TorqueObject obj in _objects)
                if (obj is T)
                    found.Add(obj as T);
            return found;
        }
    }
}
