// Stand-in for the Unity engine's GameObject: a named object in the scene that carries components.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>An object of the scene; its components give it behaviour</summary>
    public sealed class GameObject : Object
    {
        /// <summary>Creates an empty game object with the given name in the scene</summary>
        public GameObject(string name)
        {
            this.name = name;
            IsAsset = EngineHost.BuildingAsset;
            transform = new Transform();
            transform.Attach(this);
            Components.Add(transform);
            EngineHost.Register(this);
        }

        /// <summary>True for a prefab held by the resources: it is never updated itself, only cloned</summary>
        internal bool IsAsset { get; private set; }

        /// <summary>The components, transform first</summary>
        internal List<Component> Components { get; } = new List<Component>();

        /// <summary>The object's transform</summary>
        public Transform transform { get; private set; }

        /// <summary>Whether the object takes part in the frame; each object has its own flag</summary>
        public bool active { get; set; } = true;

        /// <summary>Layer of the object, used by ray casts' layer masks</summary>
        public int layer { get; set; }

        /// <summary>The object's first renderer</summary>
        public Renderer renderer
        {
            get { return GetComponent<Renderer>(); }
        }

        /// <summary>The object's first audio source</summary>
        public AudioSource audio
        {
            get { return GetComponent<AudioSource>(); }
        }

        /// <summary>Adds a component of type T; it gets Awake at once when the object is in the scene</summary>
        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        /// <summary>Adds a component of the given type</summary>
        public Component AddComponent(Type componentType)
        {
            Component component = (Component)Activator.CreateInstance(componentType, true);
            component.Attach(this);
            Components.Add(component);
            EngineHost.ComponentAdded(component);
            return component;
        }

        /// <summary>The first component of type T, or null</summary>
        public T GetComponent<T>() where T : Component
        {
            return (T)GetComponent(typeof(T));
        }

        /// <summary>The first component of the given type, or null</summary>
        public Component GetComponent(Type type)
        {
            foreach (Component component in Components)
            {
                if (!component.IsDestroyed && type.IsInstanceOfType(component))
                {
                    return component;
                }
            }

            return null;
        }

        internal void RemoveComponent(Component component)
        {
            Components.Remove(component);
        }

        internal override void OnDestroyed()
        {
            foreach (Component component in Components.ToArray())
            {
                if (!component.IsDestroyed)
                {
                    component.OnDestroyed();
                    component.IsDestroyed = true;
                }
            }

            foreach (Transform child in transform.Children.ToArray())
            {
                EngineHost.DestroyNow(child.gameObject);
            }

            transform.parent = null;
            EngineHost.Unregister(this);
        }
    }
}
