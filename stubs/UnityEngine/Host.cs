// Stand-in for the Unity engine: the engine's own side, which a host program drives. It registers
// scenes by build index, starts the first one and steps frames of one fixed step each.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Host
    {
        public const float Step = 0.02f;

        class Timer
        {
            public long due;
            public long every;
            public MonoBehaviour owner;
            public string method;
            public Object destroy;
        }

        static readonly Dictionary<int, (string name, Action build)> scenes = new Dictionary<int, (string, Action)>();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        static readonly List<Timer> timers = new List<Timer>();
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static Scene activeScene;
        internal static int? sceneToLoad;
        internal static bool quitRequested;

        /// <summary>Frames run since the start; game time is this many steps.</summary>
        static long frameCount;

        /// <summary>False once Application.Quit has ended the run.</summary>
        public static bool Running { get; private set; }

        /// <summary>The objects of the active scene.</summary>
        public static IReadOnlyList<GameObject> SceneObjects => objects;

        public static void AddScene(int buildIndex, string name, Action build)
        {
            scenes[buildIndex] = (name, build);
        }

        /// <summary>A new start of the game: reads the saved PlayerPrefs and loads the scene.</summary>
        public static void Start(int buildIndex)
        {
            PlayerPrefs.Load();
            frameCount = 0;
            quitRequested = false;
            sceneToLoad = null;
            Running = true;
            Load(buildIndex);
        }

        /// <summary>Takes an object out of the scene, as an asset that Instantiate copies.</summary>
        public static GameObject MakePrefab(GameObject gameObject)
        {
            objects.Remove(gameObject);
            return gameObject;
        }

        /// <summary>
        /// One frame: Awake and Start for new active behaviours, FixedUpdate, the physics step with
        /// the host's contacts, Update, LateUpdate, then the timers and destroys that are due, a
        /// scene load, Awake and Start again and a quit.
        /// </summary>
        public static void Frame(Action contacts = null)
        {
            AwakeAndStart();
            Each("FixedUpdate");
            foreach (GameObject o in objects.ToArray())
            {
                Rigidbody2D body = o.GetComponent<Rigidbody2D>();
                if (body != null && o.activeSelf)
                {
                    o.transform.position = o.transform.position + (Vector3)(body.velocity * Step);
                }
            }
            contacts?.Invoke();
            Each("Update");
            Each("LateUpdate");
            frameCount++;
            foreach (Timer timer in timers.ToArray())
            {
                if (timer.due > frameCount || !timers.Contains(timer))
                {
                    continue;
                }
                if (timer.every > 0)
                {
                    timer.due += timer.every;
                }
                else
                {
                    timers.Remove(timer);
                }
                if (timer.destroy != null)
                {
                    Remove(timer.destroy);
                }
                else
                {
                    Call(timer.owner, timer.method, null);
                }
            }
            if (sceneToLoad != null)
            {
                int index = sceneToLoad.Value;
                sceneToLoad = null;
                Load(index);
            }
            AwakeAndStart();
            if (quitRequested && Running)
            {
                PlayerPrefs.Save();
                Running = false;
                Console.WriteLine("Application quit");
            }
        }

        internal static void AddTimer(MonoBehaviour owner, string method, float time, float repeat)
        {
            timers.Add(new Timer { due = frameCount + Frames(time), every = Frames(repeat), owner = owner, method = method });
        }

        internal static void Destroy(Object target, float time)
        {
            if (target != null)
            {
                timers.Add(new Timer { due = frameCount + Frames(time), destroy = target });
            }
        }

        /// <summary>Calls a message by name, private or public; an exception is printed and the frame goes on.</summary>
        internal static void Call(MonoBehaviour behaviour, string name, object argument)
        {
            Type type = behaviour.GetType();
            if (!messages.TryGetValue((type, name), out MethodInfo method))
            {
                method = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                messages[(type, name)] = method;
            }
            if (method == null)
            {
                return;
            }
            try
            {
                method.Invoke(behaviour, method.GetParameters().Length == 0 ? null : new[] { argument });
            }
            catch (TargetInvocationException e)
            {
                Console.WriteLine(e.InnerException.GetType().Name + ": " + e.InnerException.Message + " (" + type.Name + "." + name + ")");
            }
        }

        static long Frames(float seconds)
        {
            return (long)Math.Round(seconds / Step);
        }

        /// <summary>Also run at the end of a frame, so that a new scene is started before the next input.</summary>
        static void AwakeAndStart()
        {
            Each("Awake", b => !b.awoken && (b.awoken = true));
            Each("Start", b => !b.started && (b.started = true));
        }

        static void Each(string message, Func<MonoBehaviour, bool> when = null)
        {
            foreach (GameObject o in objects.ToArray())
            {
                foreach (Component c in o.components.ToArray())
                {
                    if (c is MonoBehaviour b && o.activeSelf && !o.destroyed && o.components.Contains(c) && (when == null || when(b)))
                    {
                        Call(b, message, null);
                    }
                }
            }
        }

        static void Remove(Object target)
        {
            GameObject gameObject = target as GameObject;
            if (gameObject != null)
            {
                gameObject.destroyed = true;
                objects.Remove(gameObject);
            }
            else if (target is Component component)
            {
                component.gameObject.components.Remove(component);
            }
            timers.RemoveAll(t => t.owner != null && (t.owner == target || t.owner.gameObject == gameObject));
        }

        static void Load(int buildIndex)
        {
            if (!scenes.TryGetValue(buildIndex, out (string name, Action build) scene))
            {
                Console.WriteLine("Scene " + buildIndex + " is not in the build");
                return;
            }
            foreach (GameObject o in objects)
            {
                o.destroyed = true;
            }
            objects.Clear();
            timers.Clear();
            activeScene = new Scene { name = scene.name, buildIndex = buildIndex };
            Console.WriteLine("Scene " + buildIndex + " " + scene.name + " loaded");
            scene.build();
        }
    }
}
