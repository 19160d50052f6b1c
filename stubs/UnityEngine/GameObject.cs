// Stand-in for the Unity engine: objects, the hierarchy and components, only the members the game calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public GameObject() : this("New Game Object") { }

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
        }

        public Transform transform { get { return (Transform)components[0]; } }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (var component in components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return default(T);
        }

        // 自分を先に、次に子を階層順に探す
        public T GetComponentInChildren<T>()
        {
            var all = GetComponentsInChildren<T>();
            return all.Length > 0 ? all[0] : default(T);
        }

        public T[] GetComponentsInChildren<T>()
        {
            var found = new List<T>();
            Collect(found);
            return found.ToArray();
        }

        void Collect<T>(List<T> found)
        {
            foreach (var component in components)
            {
                if (component is T item)
                {
                    found.Add(item);
                }
            }
            foreach (var child in transform.children)
            {
                child.gameObject.Collect(found);
            }
        }

        // 引数なしのメソッドを名前で呼ぶ (public / private)
        public void SendMessage(string methodName)
        {
            bool received = false;
            foreach (var component in components.ToArray())
            {
                if (!(component is MonoBehaviour))
                {
                    continue;
                }
                MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
                if (method != null)
                {
                    method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, null, null);
                    received = true;
                }
            }
            if (!received)
            {
                Console.WriteLine("[error] SendMessage " + methodName + " has no receiver!");
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

        public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }

        public T[] GetComponentsInChildren<T>() { return gameObject.GetComponentsInChildren<T>(); }

        public void SendMessage(string methodName) { gameObject.SendMessage(methodName); }
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;

        public Vector3 localPosition { get; set; }
        public Vector3 localScale { get; set; } = new Vector3(1f, 1f, 1f);

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                if (parentTransform != null)
                {
                    parentTransform.children.Remove(this);
                }
                parentTransform = value;
                if (value != null)
                {
                    value.children.Add(this);
                }
            }
        }
    }

    public class Behaviour : Component { }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>
        /// One list for all objects, not tied to the object that started each routine, so none stop
        /// with their object as in Unity. Player clears the list when a scene loads.
        /// </summary>
        internal static readonly List<IEnumerator> coroutines = new List<IEnumerator>();

        // 最初の yield まで今すぐ進め、残りは毎フレーム一歩ずつ進める
        public void StartCoroutine(IEnumerator routine)
        {
            // Yielded values such as WaitForSeconds are ignored, and each later step runs on the
            // next frame, whereas Unity waits as the yielded value says.
            if (routine.MoveNext())
            {
                coroutines.Add(routine);
            }
        }

        internal static void StepCoroutines()
        {
            foreach (var routine in coroutines.ToArray())
            {
                if (!routine.MoveNext())
                {
                    coroutines.Remove(routine);
                }
            }
        }
    }
}
