// Stand-in for the Unity engine's Object: the base of everything the engine owns, with the engine's rule
// that a destroyed object compares equal to null.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>Base of every engine object</summary>
    public class Object
    {
        /// <summary>True once the object has been destroyed</summary>
        internal bool IsDestroyed { get; set; }

        /// <summary>Name of the object</summary>
        public virtual string name { get; set; }

        /// <summary>How the object is kept by the editor and scene saving; held only</summary>
        public HideFlags hideFlags { get; set; }

        /// <summary>Destroys the object at the end of the frame</summary>
        public static void Destroy(Object obj)
        {
            Destroy(obj, 0f);
        }

        /// <summary>Destroys the object after the given seconds</summary>
        public static void Destroy(Object obj, float t)
        {
            if (obj == null)
            {
                return;
            }

            EngineHost.ScheduleDestroy(obj, t);
        }

        /// <summary>Same as Destroy</summary>
        public static void DestroyObject(Object obj)
        {
            Destroy(obj, 0f);
        }

        /// <summary>Keeps the object (its game object for a component) when another level loads</summary>
        public static void DontDestroyOnLoad(Object target)
        {
            Component component = target as Component;
            GameObject gameObject = component != null ? component.gameObject : target as GameObject;
            if (gameObject != null)
            {
                gameObject.transform.Root.KeepOnLoad = true;
            }
        }

        /// <summary>Clones the object; a prefab becomes a live copy in the scene</summary>
        public static Object Instantiate(Object original)
        {
            return EngineHost.Clone(original, null, null);
        }

        /// <summary>Clones the object at the given position and rotation</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            return EngineHost.Clone(original, position, rotation);
        }

        /// <summary>Clones the object and gives it back as its own type</summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)EngineHost.Clone(original, null, null);
        }

        /// <summary>Called when the object is destroyed; components and game objects send their messages here</summary>
        internal virtual void OnDestroyed()
        {
        }

        /// <summary>A copy of the object's data for Instantiate; engine objects that are not components or game objects are shared</summary>
        internal virtual Object CloneAsset(Dictionary<Object, Object> map)
        {
            return this;
        }

        public static bool operator ==(Object x, Object y)
        {
            bool xNull = ReferenceEquals(x, null) || x.IsDestroyed;
            bool yNull = ReferenceEquals(y, null) || y.IsDestroyed;
            if (xNull || yNull)
            {
                return xNull && yNull;
            }

            return ReferenceEquals(x, y);
        }

        public static bool operator !=(Object x, Object y)
        {
            return !(x == y);
        }

        public static implicit operator bool(Object exists)
        {
            return exists != null;
        }

        public override bool Equals(object other)
        {
            Object otherObject = other as Object;
            if (ReferenceEquals(otherObject, null) && other != null)
            {
                return false;
            }

            return this == otherObject;
        }

        public override int GetHashCode()
        {
            return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
        }

        public override string ToString()
        {
            return string.Format("{0} ({1})", name, GetType().Name);
        }
    }
}
