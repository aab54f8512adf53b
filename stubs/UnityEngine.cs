// Stand-in for the Unity engine (UnityEngine): only the members this project calls, plus what the
// host in example/ needs to create objects, send messages and let time pass. No rendering.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        public static implicit operator bool(Object o) => !ReferenceEquals(o, null);

        /// <summary>Clones the original's GameObject, tag included, into the scene.</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject source = original as GameObject ?? ((Component)original).gameObject;
            GameObject clone = new GameObject(source.name + "(Clone)") { tag = source.tag };
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            return original is Component ? clone.transform : clone;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
    }

    public class Behaviour : Component { }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>
        /// Calls methodName on this component once Time.time has moved on by time seconds, unless its
        /// object has left the scene by then.
        /// </summary>
        public void Invoke(string methodName, float time)
        {
            Time.pending.Add((Time.time + time, this, methodName));
        }

        /// <summary>Drops the Invoke calls of methodName on this component that have not run yet.</summary>
        public void CancelInvoke(string methodName)
        {
            Time.pending.RemoveAll(p => p.owner == this && p.method == methodName);
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;
    }

    public struct Vector3 { }

    public struct Quaternion { }

    public class GameObject : Object
    {
        /// <summary>The objects of the loaded scene; new objects join it, as in the engine.</summary>
        public static readonly List<GameObject> scene = new List<GameObject>();

        readonly List<Component> components = new List<Component>();

        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            scene.Add(this);
        }

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public static GameObject FindGameObjectWithTag(string tag) => scene.FirstOrDefault(o => o.tag == tag);

        /// <summary>Calls methodName, private ones too, on each component that has it.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component component in components.ToList())
            {
                Call(component, methodName, value);
            }
        }

        internal static void Call(Component component, string methodName, object value)
        {
            MethodInfo method = component.GetType().GetMethod(methodName,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null)
            {
                return;
            }
            method.Invoke(component, BindingFlags.DoNotWrapExceptions, null,
                method.GetParameters().Length == 0 ? null : new[] { value }, null);
        }
    }

    public static class Time
    {
        internal static readonly List<(float due, MonoBehaviour owner, string method)> pending =
            new List<(float, MonoBehaviour, string)>();

        public static float time { get; private set; }

        /// <summary>The host lets time pass; the Invoke calls that fall due run in order.</summary>
        public static void Pass(float seconds)
        {
            time += seconds;
            foreach (var due in pending.Where(p => p.due <= time).OrderBy(p => p.due).ToList())
            {
                pending.Remove(due);
                if (GameObject.scene.Contains(due.owner.gameObject))
                {
                    GameObject.Call(due.owner, due.method, null);
                }
            }
        }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        /// <summary>The upper bound is excluded.</summary>
        public static int Range(int min, int max) => random.Next(min, max);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        public static int loadedLevel;
        public static string bundleIdentifier = "com.Company.ProductName";

        public static event Action quitting;

        public static void Quit()
        {
            Debug.Log("Application quits");
            quitting?.Invoke();
        }

        public static void OpenURL(string url) => Debug.Log("Application opens " + url);
    }

    public class AudioSource : Behaviour
    {
        public void Play() => Debug.Log("AudioSource " + name + " plays");
    }
}
