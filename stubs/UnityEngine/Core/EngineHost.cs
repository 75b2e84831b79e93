// Stand-in for the Unity engine's player: the frame loop, the scenes and the prefabs. The host program
// fills the registries (which components each scene and prefab carries) and calls Tick once a frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>The engine's part that the host program drives: registries of scenes and prefabs, and the frame loop</summary>
    public static class EngineHost
    {
        private const BindingFlags AnyInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        private static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        private static readonly Dictionary<string, Action<GameObject>> prefabBuilders = new Dictionary<string, Action<GameObject>>();
        private static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();
        private static readonly List<GameObject> sceneObjects = new List<GameObject>();
        private static readonly List<KeyValuePair<Object, float>> pendingDestroys = new List<KeyValuePair<Object, float>>();
        private static readonly List<MonoBehaviour> deferredAwakes = new List<MonoBehaviour>();
        private static readonly Dictionary<KeyValuePair<Type, string>, MethodInfo> messages = new Dictionary<KeyValuePair<Type, string>, MethodInfo>();
        private static int batchDepth;
        private static bool inFrame;
        private static string pendingLevel;
        private static AsyncOperation pendingLevelOperation;

        /// <summary>Game time each frame lasts</summary>
        public static float FrameSeconds { get; set; } = 1f / 30f;

        /// <summary>Name of the level loaded last</summary>
        public static string LoadedLevelName { get; private set; }

        /// <summary>Set by Application.Quit: the host stops</summary>
        public static bool QuitRequested { get; internal set; }

        /// <summary>Exceptions the scripts threw; the engine logs them and goes on, as the real one does</summary>
        public static List<Exception> Errors { get; } = new List<Exception>();

        /// <summary>True while a prefab is being built: its objects are held by the resources, not put in the scene</summary>
        internal static bool BuildingAsset { get; private set; }

        /// <summary>Registers a level: the action creates its objects and their components</summary>
        public static void RegisterScene(string name, Action build)
        {
            scenes[name] = build;
        }

        /// <summary>Registers a prefab under its resources path: the action fills the given root object</summary>
        public static void RegisterPrefab(string path, Action<GameObject> build)
        {
            prefabBuilders[path] = build;
            assets.Remove(path);
        }

        /// <summary>Registers an asset (a texture of a given size, a sound of a given length…) under its resources path</summary>
        public static void RegisterAsset(string path, Object asset)
        {
            assets[path] = asset;
        }

        /// <summary>Loads a level now: every object not kept by DontDestroyOnLoad goes, the level's objects come</summary>
        private static void LoadLevel(string name)
        {
            Action build;
            if (!scenes.TryGetValue(name, out build))
            {
                Debug.LogError("Level '" + name + "' couldn't be loaded because it is not registered");
                return;
            }

            foreach (GameObject gameObject in sceneObjects.ToArray())
            {
                if (!gameObject.IsDestroyed && gameObject.transform.parent == null && !gameObject.transform.KeepOnLoad)
                {
                    DestroyNow(gameObject);
                }
            }

            LoadedLevelName = name;
            Batch(build);
        }

        /// <summary>Runs one frame: Awake and Start where due, FixedUpdate, Update, coroutines, LateUpdate, OnGUI, then destroys and level loads</summary>
        public static void Tick()
        {
            inFrame = true;
            try
            {
                // Every frame advances the clock by exactly FrameSeconds, whereas Unity's frame
                // time follows the real time each frame took.
                Time.Advance(FrameSeconds);
                foreach (MonoBehaviour behaviour in FindAll<MonoBehaviour>())
                {
                    // A script whose object was inactive when the script was added gets Awake
                    // here, at the start of a frame after the object turned active; Unity wakes it
                    // as soon as the object is activated.
                    if (!behaviour.Awoken && IsLive(behaviour))
                    {
                        Awake(behaviour);
                    }
                }

                foreach (MonoBehaviour behaviour in FindAll<MonoBehaviour>())
                {
                    if (!behaviour.Started && behaviour.enabled && IsLive(behaviour))
                    {
                        behaviour.Started = true;
                        SendEngineMessage(behaviour, "Start", null);
                    }
                }

                Network.Pump();
                // Physics and FixedUpdate run exactly once per frame here, with the frame's length
                // as their step; Unity runs them on their own fixed time step, zero or more times
                // in a frame.
                Physics.Step(FrameSeconds);
                RunMessage("FixedUpdate");
                RunMessage("Update");
                foreach (MonoBehaviour behaviour in FindAll<MonoBehaviour>())
                {
                    if (behaviour.Coroutines.Count > 0 && IsLive(behaviour))
                    {
                        StepCoroutines(behaviour);
                    }
                }

                RunMessage("LateUpdate");
                GUI.BeginFrame();
                try
                {
                    // OnGUI is sent once per frame here, while Unity sends it once for each GUI
                    // event, often several times a frame.
                    RunMessage("OnGUI");
                }
                finally
                {
                    GUI.EndFrame();
                }

                Input.EndFrame();
            }
            finally
            {
                inFrame = false;
            }

            DestroyDue();
            if (pendingLevel != null)
            {
                string level = pendingLevel;
                AsyncOperation operation = pendingLevelOperation;
                pendingLevel = null;
                pendingLevelOperation = null;
                LoadLevel(level);
                operation.isDone = LoadedLevelName == level;
            }
        }

        /// <summary>Runs the given number of frames</summary>
        public static void Tick(int frames)
        {
            for (int i = 0; i < frames; i++)
            {
                Tick();
            }
        }

        /// <summary>Calls a message by name on every script of the live game objects of that name, as a native plugin does</summary>
        public static void SendMessageTo(string objectName, string methodName, string argument)
        {
            foreach (MonoBehaviour behaviour in FindAll<MonoBehaviour>())
            {
                if (behaviour.gameObject.name == objectName)
                {
                    SendEngineMessage(behaviour, methodName, (object)argument);
                }
            }
        }

        /// <summary>Every live component of type T in the scene</summary>
        public static List<T> FindAll<T>() where T : Component
        {
            List<T> found = new List<T>();
            foreach (GameObject gameObject in sceneObjects.ToArray())
            {
                if (gameObject.IsDestroyed)
                {
                    continue;
                }

                foreach (Component component in gameObject.Components)
                {
                    T typed = component as T;
                    if (typed != null && !component.IsDestroyed)
                    {
                        found.Add(typed);
                    }
                }
            }

            return found;
        }

        /// <summary>Empties the scene, the registries and the clock (for a new run in the same process)</summary>
        public static void Reset()
        {
            foreach (GameObject gameObject in sceneObjects.ToArray())
            {
                gameObject.IsDestroyed = true;
                foreach (Component component in gameObject.Components)
                {
                    component.IsDestroyed = true;
                }
            }

            sceneObjects.Clear();
            scenes.Clear();
            prefabBuilders.Clear();
            assets.Clear();
            pendingDestroys.Clear();
            deferredAwakes.Clear();
            Errors.Clear();
            pendingLevel = null;
            pendingLevelOperation = null;
            LoadedLevelName = null;
            QuitRequested = false;
            batchDepth = 0;
            FrameSeconds = 1f / 30f;
            AudioSource.PlayLog.Clear();
            Time.Reset();
            Input.Reset();
            GUI.Reset();
            Network.Reset();
        }

        /// <summary>The asset under a resources path: a registered asset or prefab, else null</summary>
        internal static Object LoadAsset(string path)
        {
            Object asset;
            if (assets.TryGetValue(path, out asset))
            {
                return asset;
            }

            Action<GameObject> build;
            if (!prefabBuilders.TryGetValue(path, out build))
            {
                return null;
            }

            BuildingAsset = true;
            try
            {
                GameObject root = new GameObject(path.Substring(path.LastIndexOf('/') + 1));
                build(root);
                assets[path] = root;
                return root;
            }
            finally
            {
                BuildingAsset = false;
            }
        }

        /// <summary>The resources path of a loaded asset or prefab, or null</summary>
        internal static string AssetPath(Object asset)
        {
            foreach (KeyValuePair<string, Object> pair in assets)
            {
                if (ReferenceEquals(pair.Value, asset))
                {
                    return pair.Key;
                }
            }

            return null;
        }

        /// <summary>Starts a level load that completes at the end of this frame (or of the next one outside a frame)</summary>
        internal static AsyncOperation LoadLevelLater(string name)
        {
            pendingLevel = name;
            pendingLevelOperation = new AsyncOperation();
            return pendingLevelOperation;
        }

        internal static void Register(GameObject gameObject)
        {
            if (!gameObject.IsAsset)
            {
                sceneObjects.Add(gameObject);
            }
        }

        internal static void Unregister(GameObject gameObject)
        {
            sceneObjects.Remove(gameObject);
        }

        internal static void ComponentAdded(Component component)
        {
            MonoBehaviour behaviour = component as MonoBehaviour;
            if (behaviour == null || component.gameObject.IsAsset)
            {
                return;
            }

            if (batchDepth > 0)
            {
                deferredAwakes.Add(behaviour);
            }
            else if (component.gameObject.active)
            {
                Awake(behaviour);
            }
        }

        internal static void ScheduleDestroy(Object obj, float delay)
        {
            // Outside a frame a destroy with no delay happens at once; Unity always defers Destroy
            // until after the current update loop.
            if (!inFrame && delay <= 0f)
            {
                DestroyNow(obj);
                return;
            }

            pendingDestroys.Add(new KeyValuePair<Object, float>(obj, Time.time + delay));
        }

        internal static void DestroyNow(Object obj)
        {
            if (ReferenceEquals(obj, null) || obj.IsDestroyed)
            {
                return;
            }

            obj.OnDestroyed();
            obj.IsDestroyed = true;
        }

        /// <summary>Calls a message on a script by name: the most-derived declaration, private ones too</summary>
        internal static void SendEngineMessage(Component component, string methodName, object argument)
        {
            SendEngineMessage(component, methodName, argument == null ? null : new[] { argument });
        }

        /// <summary>Calls a message with several arguments; a method that takes none is called without them</summary>
        internal static void SendEngineMessage(Component component, string methodName, object[] arguments)
        {
            MonoBehaviour behaviour = component as MonoBehaviour;
            MethodInfo method = behaviour == null ? null : FindMessage(behaviour.GetType(), methodName);
            if (method == null)
            {
                return;
            }

            try
            {
                // Any message that returns an IEnumerator starts a coroutine here, Awake and
                // Update included; in Unity only Start and certain event messages can be
                // coroutines.
                IEnumerator routine = method.Invoke(behaviour, method.GetParameters().Length == 0 ? null : arguments) as IEnumerator;
                if (routine != null)
                {
                    behaviour.StartCoroutine(routine);
                }
            }
            catch (TargetInvocationException exception)
            {
                Report(exception.InnerException);
            }
        }

        /// <summary>The most-derived method of that name on the type, or null</summary>
        internal static MethodInfo FindMessage(Type type, string methodName)
        {
            KeyValuePair<Type, string> key = new KeyValuePair<Type, string>(type, methodName);
            MethodInfo method;
            if (messages.TryGetValue(key, out method))
            {
                return method;
            }

            for (Type current = type; current != null && current != typeof(MonoBehaviour); current = current.BaseType)
            {
                foreach (MethodInfo candidate in current.GetMethods(AnyInstance))
                {
                    if (candidate.Name == methodName)
                    {
                        method = candidate;
                        break;
                    }
                }

                if (method != null)
                {
                    break;
                }
            }

            messages[key] = method;
            return method;
        }

        /// <summary>Logs a script's exception and keeps it for the host</summary>
        internal static void Report(Exception exception)
        {
            Errors.Add(exception);
            Debug.LogError(exception.ToString());
        }

        /// <summary>Clones a game object (or the game object of a component) with its hierarchy, then wakes the clones</summary>
        internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
        {
            if (original == null)
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }

            Component originalComponent = original as Component;
            GameObject originalObject = originalComponent != null ? originalComponent.gameObject : original as GameObject;
            if (originalObject == null)
            {
                return original.CloneAsset(new Dictionary<Object, Object>());
            }

            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject copy = null;
            Batch(() =>
            {
                copy = CopyHierarchy(originalObject, null, map);
                copy.name = originalObject.name + "(Clone)";
                foreach (KeyValuePair<Object, Object> pair in map)
                {
                    Component source = pair.Key as Component;
                    if (source != null && !(source is Transform))
                    {
                        CopyFields(source, (Component)pair.Value, map);
                    }
                }

                copy.transform.position = position ?? originalObject.transform.position;
                copy.transform.rotation = rotation ?? originalObject.transform.rotation;
            });
            return originalComponent != null ? map[originalComponent] : copy;
        }

        private static GameObject CopyHierarchy(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            GameObject copy = new GameObject(source.name);
            copy.active = source.active;
            copy.layer = source.layer;
            map[source] = copy;
            map[source.transform] = copy.transform;
            copy.transform.parent = parent;
            copy.transform.localPosition = source.transform.localPosition;
            copy.transform.localRotation = source.transform.localRotation;
            copy.transform.localScale = source.transform.localScale;
            foreach (Component component in source.Components)
            {
                if (!(component is Transform) && !component.IsDestroyed)
                {
                    map[component] = copy.AddComponent(component.GetType());
                }
            }

            foreach (Transform child in source.transform.Children)
            {
                CopyHierarchy(child.gameObject, copy.transform, map);
            }

            return copy;
        }

        /// <summary>Copies what the engine would have saved of a component: every field of engine parts, the public fields of scripts</summary>
        private static void CopyFields(Component source, Component target, Dictionary<Object, Object> map)
        {
            Assembly engine = typeof(Object).Assembly;
            for (Type type = source.GetType(); type != typeof(Component); type = type.BaseType)
            {
                if (type == typeof(MonoBehaviour))
                {
                    continue;
                }

                foreach (FieldInfo field in type.GetFields(AnyInstance))
                {
                    // A script's public fields are copied even when marked NonSerialized, and its
                    // private fields marked SerializeField are not, unlike Unity's serialization,
                    // which follows those attributes.
                    if (field.IsInitOnly || field.IsLiteral || (type.Assembly != engine && !field.IsPublic))
                    {
                        continue;
                    }

                    // A value that is not a mapped engine object, an array or a generic list is
                    // shared by reference with the original, where Unity would deep-copy a
                    // serializable class and leave a type it cannot serialize at its default.
                    field.SetValue(target, Remap(field.GetValue(source), map));
                }
            }
        }

        private static object Remap(object value, Dictionary<Object, Object> map)
        {
            Object engineObject = value as Object;
            Object mapped;
            if (engineObject != null && map.TryGetValue(engineObject, out mapped))
            {
                return mapped;
            }

            Array array = value as Array;
            if (array != null)
            {
                Array copy = (Array)array.Clone();
                for (int i = 0; i < copy.Length; i++)
                {
                    copy.SetValue(Remap(copy.GetValue(i), map), i);
                }

                return copy;
            }

            IList list = value as IList;
            if (list != null && value.GetType().IsGenericType)
            {
                IList copy = (IList)Activator.CreateInstance(value.GetType());
                foreach (object item in list)
                {
                    copy.Add(Remap(item, map));
                }

                return copy;
            }

            return value;
        }

        /// <summary>Runs the action with Awake held back until all it creates is in place</summary>
        private static void Batch(Action action)
        {
            batchDepth++;
            try
            {
                action();
            }
            finally
            {
                batchDepth--;
            }

            if (batchDepth == 0)
            {
                MonoBehaviour[] due = deferredAwakes.ToArray();
                deferredAwakes.Clear();
                foreach (MonoBehaviour behaviour in due)
                {
                    if (IsLive(behaviour) && !behaviour.Awoken)
                    {
                        Awake(behaviour);
                    }
                }
            }
        }

        private static void Awake(MonoBehaviour behaviour)
        {
            behaviour.Awoken = true;
            SendEngineMessage(behaviour, "Awake", null);
        }

        private static bool IsLive(MonoBehaviour behaviour)
        {
            return !behaviour.IsDestroyed && behaviour.gameObject != null && !behaviour.gameObject.IsDestroyed && behaviour.gameObject.active;
        }

        private static void RunMessage(string methodName)
        {
            foreach (MonoBehaviour behaviour in FindAll<MonoBehaviour>())
            {
                if (behaviour.Started && behaviour.enabled && IsLive(behaviour))
                {
                    SendEngineMessage(behaviour, methodName, null);
                }
            }
        }

        private static void StepCoroutines(MonoBehaviour behaviour)
        {
            foreach (Coroutine coroutine in behaviour.Coroutines.ToArray())
            {
                try
                {
                    coroutine.Step();
                }
                catch (Exception exception)
                {
                    Report(exception);
                    behaviour.Coroutines.Remove(coroutine);
                    continue;
                }

                if (coroutine.Finished)
                {
                    behaviour.Coroutines.Remove(coroutine);
                }
            }
        }

        private static void DestroyDue()
        {
            foreach (KeyValuePair<Object, float> pending in pendingDestroys.ToArray())
            {
                if (pending.Value <= Time.time)
                {
                    pendingDestroys.Remove(pending);
                    DestroyNow(pending.Key);
                }
            }
        }
    }
}
