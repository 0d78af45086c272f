// Stand-in of the Unity engine's objects: just the members the game's scripts use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
    public class Object
    {
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject gameObject = target as GameObject ?? ((MonoBehaviour)target).gameObject;
            // This stub only renames the scene, while Unity moves the object into a scene that
            // survives scene loads.
            gameObject.scene.name = "DontDestroyOnLoad";
        }

        public static void Destroy(Object obj)
        {
            GameObject gameObject = obj as GameObject;
            // This stub destroys at once and only GameObjects; Unity waits until the end of the
            // frame and also destroys components.
            if (gameObject != null && GameObject.live.Remove(gameObject))
            {
                foreach (MonoBehaviour behaviour in gameObject.behaviours.ToArray())
                {
                    behaviour.Run("OnDestroy", null);
                }
            }
        }
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> live = new List<GameObject>();
        internal readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();

        public string name;
        public SceneManagement.Scene scene;

        public GameObject(string name)
        {
            this.name = name;
            live.Add(this);
        }

        /// <summary>Runs the new behaviour's Awake at once, then its Start.</summary>
        public T AddComponent<T>() where T : MonoBehaviour
        {
            T behaviour = (T)Activator.CreateInstance(typeof(T), true);
            behaviour.gameObject = this;
            behaviours.Add(behaviour);
            behaviour.Run("Awake", null);
            // This stub runs Start at once, while Unity waits until just before the object's next
            // frame.
            behaviour.Run("Start", null);
            return behaviour;
        }

        public static GameObject Find(string name)
        {
            return live.Find(gameObject => gameObject.name == name);
        }

        public void SendMessage(string methodName, object value)
        {
            bool received = false;
            foreach (MonoBehaviour behaviour in behaviours.ToArray())
            {
                received |= behaviour.Run(methodName, value);
            }
            if (!received)
            {
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
            }
        }
    }

    public class MonoBehaviour : Object
    {
        public GameObject gameObject { get; internal set; }

        /// <summary>Runs the coroutine through; a WaitForSeconds waits.</summary>
        public void StartCoroutine(IEnumerator routine)
        {
            // This stub blocks the thread until the routine ends, while Unity returns at the first
            // yield and resumes the routine in later frames.
            while (routine.MoveNext())
            {
                WaitForSeconds wait = routine.Current as WaitForSeconds;
                if (wait != null)
                {
                    Thread.Sleep(TimeSpan.FromSeconds(wait.seconds));
                }
            }
        }

        /// <summary>Calls a method of the script, public or private; as Unity does, an exception it throws is logged.</summary>
        internal bool Run(string methodName, object value)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null)
            {
                return false;
            }
            try
            {
                method.Invoke(this, method.GetParameters().Length == 0 ? null : new object[] { value });
            }
            catch (TargetInvocationException e)
            {
                Debug.LogError(e.InnerException);
            }
            return true;
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    namespace SceneManagement
    {
        public struct Scene
        {
            public string name;
        }
    }
}
