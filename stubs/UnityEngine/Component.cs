// Stand-in of the Unity engine: Component, Behaviour and MonoBehaviour (coroutines, InvokeRepeating).
using System;
using System.Collections;

namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject gameObjectRef;

        public GameObject gameObject { get { return gameObjectRef; } }

        public Transform transform { get { return gameObjectRef.transform; } }

        public override string name { get { return gameObjectRef.name; } set { gameObjectRef.name = value; } }

        public string tag { get { return gameObjectRef.tag; } set { gameObjectRef.tag = value; } }

        public T GetComponent<T>() { return gameObjectRef.GetComponent<T>(); }

        public Component GetComponent(Type type) { return gameObjectRef.GetComponent(type); }
    }

    public class Behaviour : Component
    {
        internal bool enabledState = true;

        public bool enabled
        {
            get { return enabledState; }
            set
            {
                if (enabledState == value) return;
                enabledState = value;
                if (this is MonoBehaviour mb) Engine.Refresh(mb);
            }
        }

    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, onEnableCalled, started;

        public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine); }

        public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }

        public Coroutine StartCoroutine(string methodName, object value)
        {
            var method = Engine.FindMethod(GetType(), methodName);
            // A method that is not found throws MissingMethodException in this stub, unlike Unity,
            // which only logs an error that the coroutine couldn't be started.
            if (method == null) throw new MissingMethodException(GetType().Name, methodName);
            var args = method.GetParameters().Length == 0 ? null : new[] { value };
            return Engine.StartCoroutine(this, (IEnumerator)method.Invoke(this, args));
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Engine.ScheduleInvoke(this, methodName, time, repeatRate);
        }
    }
}
