// Unity 引擎的替身（stand-in）：Object、GameObject、Component、Behaviour、MonoBehaviour。
// 只有 src/ 调用的成员；场景就是这些对象，由 PlayerLoop 按帧运行。
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        //在本帧结束时销毁；null 不做什么
        public static void Destroy(Object obj)
        {
            if (obj != null)
            {
                PlayerLoop.destroyed.Add(obj);
            }
        }

        //复制一个物体及其组件，放在场景根部
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject source = (GameObject)original;
            GameObject clone = new GameObject(source.name + "(Clone)");
            clone.tag = source.tag;
            for (int i = 1; i < source.components.Count; i++)
            {
                Component component = (Component)source.components[i].MemberwiseClone();
                component.gameObject = clone;
                if (component is MonoBehaviour)
                {
                    ((MonoBehaviour)component).started = false;
                    ((MonoBehaviour)component).coroutines = new List<Coroutine>();
                }
                clone.components.Add(component);
            }
            clone.transform.localScale = source.transform.localScale;
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            return clone;
        }
    }

    public class GameObject : Object
    {
        //场景的根物体
        internal static List<GameObject> roots = new List<GameObject>();

        /// <summary>
        /// Any string is accepted here; Unity throws when a tag that is not defined is set.
        /// </summary>
        public string tag = "Untagged";
        public Transform transform;
        internal List<Component> components = new List<Component>();
        private bool active = true;

        //新建的物体就在场景里
        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            transform.gameObject = this;
            components.Add(transform);
            roots.Add(this);
        }

        public bool activeSelf
        {
            get { return active; }
        }

        public bool activeInHierarchy
        {
            get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        //隐藏物体会停止它和子物体上的协程
        public void SetActive(bool value)
        {
            active = value;
            if (!value)
            {
                foreach (MonoBehaviour behaviour in PlayerLoop.Behaviours(this, false))
                {
                    behaviour.coroutines.Clear();
                }
            }
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component component in components)
            {
                if (component is T)
                {
                    return (T)component;
                }
            }
            return null;
        }

        //刚体只能有一个，第二个加不上
        public T AddComponent<T>() where T : Component, new()
        {
            if (typeof(T) == typeof(Rigidbody2D) && GetComponent<Rigidbody2D>() != null)
            {
                return null;
            }
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        //只找激活的物体
        public static GameObject FindGameObjectWithTag(string tag)
        {
            foreach (GameObject gameObject in PlayerLoop.All())
            {
                if (gameObject.tag == tag && gameObject.activeInHierarchy)
                {
                    return gameObject;
                }
            }
            return null;
        }

        //调用每个脚本上的同名方法，私有的也调用
        public void SendMessage(string methodName, object value)
        {
            foreach (Component component in components.ToArray())
            {
                if (component is MonoBehaviour)
                {
                    PlayerLoop.Call((MonoBehaviour)component, methodName, value);
                }
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        internal List<Coroutine> coroutines = new List<Coroutine>();

        //立刻运行到第一个 yield
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine(routine);
            if (coroutine.Step())
            {
                coroutines.Add(coroutine);
            }
            return coroutine;
        }
    }
}
