// Stand-in for the Unity engine's Component, Behaviour and MonoBehaviour: parts of a game object, the
// scripts among them run by the frame loop (EngineHost.Tick).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>A part of a game object</summary>
    public class Component : Object
    {
        private GameObject owner;

        /// <summary>The game object this component is attached to</summary>
        public GameObject gameObject
        {
            get { return owner; }
        }

        /// <summary>Name of the game object</summary>
        public override string name
        {
            get { return owner != null ? owner.name : base.name; }
            set
            {
                if (owner != null)
                {
                    owner.name = value;
                }
                else
                {
                    base.name = value;
                }
            }
        }

        /// <summary>The transform of the game object</summary>
        public Transform transform
        {
            get { return owner != null ? owner.transform : null; }
        }

        /// <summary>The game object's first renderer</summary>
        public Renderer renderer
        {
            get { return GetComponent<Renderer>(); }
        }

        /// <summary>The game object's first collider</summary>
        public Collider collider
        {
            get { return GetComponent<Collider>(); }
        }

        /// <summary>The game object's first rigid body</summary>
        public Rigidbody rigidbody
        {
            get { return GetComponent<Rigidbody>(); }
        }

        /// <summary>The game object's first network view</summary>
        public NetworkView networkView
        {
            get { return GetComponent<NetworkView>(); }
        }

        /// <summary>The game object's first (legacy) particle emitter</summary>
        public ParticleEmitter particleEmitter
        {
            get { return GetComponent<ParticleEmitter>(); }
        }

        /// <summary>The first component of type T on the same game object</summary>
        public T GetComponent<T>() where T : Component
        {
            return owner != null ? owner.GetComponent<T>() : null;
        }

        internal void Attach(GameObject gameObject)
        {
            owner = gameObject;
        }

        internal override void OnDestroyed()
        {
            EngineHost.SendEngineMessage(this, "OnDestroy", null);
            if (owner != null && !owner.IsDestroyed && !(this is Transform))
            {
                owner.RemoveComponent(this);
            }
        }
    }

    /// <summary>A component that can be switched on and off</summary>
    public class Behaviour : Component
    {
        /// <summary>Whether the behaviour is updated (and, for renderers of GUI, drawn)</summary>
        public bool enabled { get; set; } = true;
    }

    /// <summary>Base of the game's scripts: the frame loop calls their messages by name</summary>
    public class MonoBehaviour : Behaviour
    {
        /// <summary>Coroutines of this script still running</summary>
        internal List<Coroutine> Coroutines { get; } = new List<Coroutine>();

        /// <summary>Set once Start has run</summary>
        internal bool Started { get; set; }

        /// <summary>Set once Awake has run</summary>
        internal bool Awoken { get; set; }

        /// <summary>Starts a coroutine: it runs now up to its first yield, then once a frame</summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine(routine);
            Coroutines.Add(coroutine);
            try
            {
                coroutine.Step();
            }
            catch (Exception exception)
            {
                EngineHost.Report(exception);
                Coroutines.Remove(coroutine);
                return coroutine;
            }

            if (coroutine.Finished)
            {
                Coroutines.Remove(coroutine);
            }

            return coroutine;
        }
    }

    /// <summary>Base of what a coroutine can wait on</summary>
    public class YieldInstruction
    {
        /// <summary>True while the coroutine must keep waiting</summary>
        internal virtual bool KeepWaiting
        {
            get { return false; }
        }
    }

    /// <summary>A running coroutine; other coroutines may wait on it</summary>
    public sealed class Coroutine : YieldInstruction
    {
        private readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        private object waitingOn;

        internal Coroutine(IEnumerator routine)
        {
            stack.Push(routine);
        }

        internal bool Finished
        {
            get { return stack.Count == 0; }
        }

        internal override bool KeepWaiting
        {
            get { return !Finished; }
        }

        /// <summary>Runs the coroutine on to its next yield, unless what it waits on is not ready</summary>
        internal void Step()
        {
            YieldInstruction instruction = waitingOn as YieldInstruction;
            if (instruction != null && instruction.KeepWaiting)
            {
                return;
            }

            waitingOn = null;
            while (stack.Count > 0)
            {
                IEnumerator top = stack.Peek();
                if (!top.MoveNext())
                {
                    stack.Pop();
                    continue;
                }

                IEnumerator nested = top.Current as IEnumerator;
                if (nested != null)
                {
                    stack.Push(nested);
                    continue;
                }

                waitingOn = top.Current;
                return;
            }
        }
    }

    /// <summary>A level load in progress</summary>
    public sealed class AsyncOperation : YieldInstruction
    {
        /// <summary>True once the level is loaded</summary>
        public bool isDone { get; internal set; }

        internal override bool KeepWaiting
        {
            get { return !isDone; }
        }
    }
}
