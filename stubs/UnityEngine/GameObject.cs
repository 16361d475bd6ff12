// Stand-in of the Unity engine: GameObject (components, active state, tags, finding by tag).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        Transform ownTransform;
        bool activeSelfState = true;

        public string tag = "Untagged";

        public GameObject(string name) : this(name, false) { }

        public GameObject(string name, params Type[] components) : this(name, true)
        {
            foreach (var type in components) AddComponentSilently(type);
            Engine.RefreshHierarchy(this);
        }

        internal GameObject(string name, bool silent)
        {
            this.name = name;
            ownTransform = new Transform();
            AttachSilently(ownTransform);
            Engine.Register(this);
        }

        public Transform transform { get { return ownTransform; } }

        public GameObject gameObject { get { return this; } }

        public bool activeSelf { get { return activeSelfState; } }

        public bool activeInHierarchy
        {
            get
            {
                if (destroyed || !activeSelfState) return false;
                var parent = ownTransform.parent;
                return parent == null || parent.gameObject.activeInHierarchy;
            }
        }

        public bool CompareTag(string otherTag) { return tag == otherTag; }

        public void SetActive(bool value)
        {
            if (activeSelfState == value) return;
            activeSelfState = value;
            Engine.RefreshHierarchy(this);
        }

        internal void SetActiveSilently(bool value) { activeSelfState = value; }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            var component = AddComponentSilently(type);
            if (component is MonoBehaviour mb) Engine.Refresh(mb);
            return component;
        }

        internal Component AddComponentSilently(Type type)
        {
            if (typeof(Transform).IsAssignableFrom(type))
            {
                if (type == ownTransform.GetType()) return ownTransform;
                var replacement = (Transform)Activator.CreateInstance(type);
                replacement.CopyLocal(ownTransform);
                components.Remove(ownTransform);
                ownTransform = replacement;
                components.Insert(0, replacement);
                replacement.gameObjectRef = this;
                return replacement;
            }
            var component = (Component)Activator.CreateInstance(type);
            AttachSilently(component);
            return component;
        }

        void AttachSilently(Component component)
        {
            component.gameObjectRef = this;
            components.Add(component);
            if (component is MonoBehaviour mb) Engine.Register(mb);
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }

        public Component GetComponent(Type type)
        {
            foreach (var component in components)
                if (!component.destroyed && type.IsInstanceOfType(component)) return component;
            return null;
        }

        public T[] GetComponents<T>() { return components.Where(c => !c.destroyed).OfType<T>().ToArray(); }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            var found = new List<T>();
            if (!includeInactive && !activeInHierarchy) return found.ToArray();
            found.AddRange(GetComponents<T>());
            foreach (Transform child in ownTransform)
                found.AddRange(child.gameObject.GetComponentsInChildren<T>(includeInactive));
            return found.ToArray();
        }

        public T GetComponentInParent<T>()
        {
            for (var t = ownTransform; t != null; t = t.parent)
            {
                var found = t.gameObject.GetComponent<T>();
                if (found != null) return found;
            }
            return default(T);
        }

        /// <summary>
        /// A tag that was never defined gives null here, and an empty array from the method below,
        /// unlike Unity, which throws a UnityException.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) { return FindGameObjectsWithTag(tag).FirstOrDefault(); }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Engine.SceneObjects().Where(go => go.activeInHierarchy && go.tag == tag).ToArray();
        }
    }
}
