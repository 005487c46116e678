// Stand-in of the Unity engine: objects, components and the hierarchy, with Unity's life cycle
// (Awake when first active in the hierarchy, OnEnable at each activation, Start at the next frame).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        private string m_Name;

        public virtual string name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        /// <summary>
        /// The components of this object and of its active descendants, in hierarchy order.
        /// </summary>
        public T[] GetComponentsInChildren<T>()
        {
            List<T> found = new List<T>();
            transform.Collect(found);
            return found.ToArray();
        }
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
        private bool m_Awoken;
        private bool m_Enabled;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return PlayerLoop.StartCoroutine(this, routine);
        }

        internal void Enable()
        {
            if (m_Enabled)
                return;
            m_Enabled = true;
            if (!m_Awoken)
            {
                m_Awoken = true;
                Call("Awake");
                PlayerLoop.AddStart(this);
            }
            Call("OnEnable");
        }

        internal void Disable()
        {
            // This only clears the flag. Unity would also send OnDisable here, but this stub sends
            // no message when an object is deactivated.
            m_Enabled = false;
        }

        /// <summary>
        /// Calls the message by name, whatever its access, as Unity does.
        /// </summary>
        internal void Call(string message)
        {
            for (Type type = GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
            {
                MethodInfo method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (method != null)
                {
                    method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
                    return;
                }
            }
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        private bool m_Active = true;

        public GameObject(string name)
        {
            this.name = name;
            // Every object gets a RectTransform here, while Unity's new GameObject gets a plain
            // Transform. The transform property reads it back as the first component.
            AddComponent<RectTransform>();
        }

        public Transform transform
        {
            get { return (Transform)components[0]; }
        }

        public bool activeSelf
        {
            get { return m_Active; }
        }

        public bool activeInHierarchy
        {
            get { return m_Active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            if (m_Active == value)
                return;
            m_Active = value;
            if (transform.parent != null && !transform.parent.gameObject.activeInHierarchy)
                return;
            if (value)
            {
                Activate();
            }
            else
            {
                Deactivate();
                PlayerLoop.StopInactive();
            }
        }

        private void Activate()
        {
            foreach (Component component in components.ToArray())
            {
                if (component is MonoBehaviour behaviour && activeInHierarchy)
                    behaviour.Enable();
            }
            foreach (Transform child in transform.children.ToArray())
            {
                if (child.gameObject.activeInHierarchy)
                    child.gameObject.Activate();
            }
        }

        private void Deactivate()
        {
            foreach (Component component in components)
            {
                if (component is MonoBehaviour behaviour)
                    behaviour.Disable();
            }
            foreach (Transform child in transform.children)
            {
                if (child.gameObject.m_Active)
                    child.gameObject.Deactivate();
            }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            if (component is MonoBehaviour behaviour && activeInHierarchy)
                behaviour.Enable();
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (Component component in components)
            {
                if (component is T found)
                    return found;
            }
            return default(T);
        }
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        private Transform m_Parent;

        public Vector3 localPosition { get; set; }

        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

        public Transform parent
        {
            get { return m_Parent; }
        }

        public Vector3 position
        {
            // The world position is the plain sum of local positions up the chain. Unlike Unity,
            // the parent's scale is not applied, and this stub has no rotation.
            get { return m_Parent == null ? localPosition : m_Parent.position + localPosition; }
            set { localPosition = m_Parent == null ? value : value - m_Parent.position; }
        }

        /// <summary>
        /// Moves under the new parent, keeping the world position.
        /// </summary>
        public void SetParent(Transform parent)
        {
            Vector3 world = position;
            if (m_Parent != null)
                m_Parent.children.Remove(this);
            m_Parent = parent;
            if (parent != null)
                parent.children.Add(this);
            position = world;
        }

        /// <summary>
        /// Finds a descendant by a path of child names ("a/b"), inactive ones too.
        /// </summary>
        public Transform Find(string path)
        {
            Transform found = this;
            foreach (string part in path.Split('/'))
            {
                found = found.children.Find(child => child.name == part);
                if (found == null)
                    return null;
            }
            return found;
        }

        internal void Collect<T>(List<T> found)
        {
            foreach (Component component in gameObject.components)
            {
                if (component is T item)
                    found.Add(item);
            }
            foreach (Transform child in children)
            {
                if (child.gameObject.activeSelf)
                    child.Collect(found);
            }
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta { get; set; }
    }
}
