// Stand-in for the Unity engine: not Unity. Objects, components and the scripts' base class, kept plain.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        /// <summary>
        /// Only components are searched, so FindObjectsOfType&lt;GameObject&gt;() gives an empty
        /// array in this stub, unlike Unity, which returns the scene's active game objects.
        /// </summary>
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return Host.objects.SelectMany(o => o.components).OfType<T>().ToArray();
        }
    }

    // A GameObject joins the loaded scene when made and always has a Transform.
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public string tag = "Untagged";

        public Transform transform { get; private set; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Host.objects.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            if (component is MonoBehaviour script)
            {
                Host.fresh.Add(script);
            }
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public Renderer renderer { get { return GetComponent<Renderer>(); } }

        public AudioSource audio { get { return GetComponent<AudioSource>(); } }

        /// <summary>
        /// The name must match exactly here, unlike Unity, where a slash-separated path such as
        /// "Parent/Child" also finds the object.
        /// </summary>
        public static GameObject Find(string name)
        {
            return Host.objects.Find(o => o.name == name);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public AudioSource audio { get { return gameObject.audio; } }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>
        /// Returns nothing in this stub, unlike Unity, which returns a Coroutine that StopCoroutine
        /// can later take.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            Host.StartCoroutine(routine);
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Host.repeats.Add(new Host.Repeat { owner = this, method = methodName, next = Host.Now + time, rate = repeatRate });
        }

        public void CancelInvoke(string methodName)
        {
            Host.repeats.RemoveAll(r => r.owner == this && r.method == methodName);
        }

        // Messages are called by name, private methods included, where the script has one.
        internal void Send(string message, params object[] args)
        {
            var key = (GetType(), message);
            if (!messages.TryGetValue(key, out var method))
            {
                method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                messages[key] = method;
            }
            method?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : args, null);
        }
    }

    public class Transform : Component
    {
        Vector3 place;
        Transform above;
        readonly List<Transform> children = new List<Transform>();

        // Setting the position moves the children with it.
        public Vector3 position
        {
            get { return place; }
            set
            {
                float dx = value.x - place.x, dy = value.y - place.y, dz = value.z - place.z;
                place = value;
                foreach (var child in children)
                {
                    child.position = new Vector3(child.place.x + dx, child.place.y + dy, child.place.z + dz);
                }
            }
        }

        public Transform parent
        {
            get { return above; }
            set
            {
                above?.children.Remove(this);
                above = value;
                above?.children.Add(this);
            }
        }
    }
}
