// Stand-in for Unity (UnityEngine): objects, components, transforms and coroutines, plain, for the frame loop in EngineLoop.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        private string m_name = "";
        internal bool m_destroyed;

        public virtual string name { get { return m_name; } set { m_name = value; } }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = (object)a == null || a.m_destroyed;
            bool bNull = (object)b == null || b.m_destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object other) { return ReferenceEquals(this, other); }
        public override int GetHashCode() { return base.GetHashCode(); }
        /// <summary>
        /// Gives only the name; Unity's ToString adds the type's full name in parentheses after it.
        /// </summary>
        public override string ToString() { return name; }

        // Clones the object with its children and components; references inside the copy point into the copy.
        public static T Instantiate<T>(T original) where T : Object
        {
            GameObject source = original is Component c ? c.gameObject : original as GameObject;
            var map = new Dictionary<object, object>();
            GameObject copy = CloneTree(source, null, map);
            copy.name = source.name + "(Clone)";
            foreach (object value in map.Values)
            {
                if (value is Component component && !(value is Transform))
                {
                    Remap(component, map);
                }
            }
            EngineLoop.Activate(copy, copy.activeInHierarchy);
            return (T)map[original];
        }

        private static GameObject CloneTree(GameObject source, Transform parent, Dictionary<object, object> map)
        {
            var copy = new GameObject(source.name);
            copy.tag = source.tag;
            copy.m_activeSelf = source.activeSelf;
            copy.transform.SetParent(parent, false);
            copy.transform.localPosition = source.transform.localPosition;
            copy.transform.localRotation = source.transform.localRotation;
            copy.transform.localScale = source.transform.localScale;
            map[source] = copy;
            map[source.transform] = copy.transform;
            foreach (Component component in source.m_components)
            {
                if (component is Transform)
                {
                    continue;
                }
                // MemberwiseClone copies fields shallowly, so Lists and other non-Object
                // references are shared by original and copy, and Remap fixes only Object fields
                // and Object arrays. A List of Objects thus keeps pointing into the original,
                // whereas Unity's serialized copy gets its own lists remapped into the copy.
                var clone = (Component)component.MemberwiseClone();
                clone.m_gameObject = copy;
                if (clone is MonoBehaviour behaviour)
                {
                    behaviour.ResetLifecycle();
                }
                copy.m_components.Add(clone);
                map[component] = clone;
            }
            foreach (Transform child in source.transform.m_children.ToArray())
            {
                CloneTree(child.gameObject, copy.transform, map);
            }
            return copy;
        }

        private static void Remap(Component component, Dictionary<object, object> map)
        {
            for (Type type = component.GetType(); type != typeof(Component); type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object value = field.GetValue(component);
                    if (value is Object && map.TryGetValue(value, out object mapped))
                    {
                        field.SetValue(component, mapped);
                    }
                    else if (value is Object[] array)
                    {
                        Array copy = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
                        for (int i = 0; i < array.Length; i++)
                        {
                            copy.SetValue(array[i] != null && map.TryGetValue(array[i], out object item) ? item : array[i], i);
                        }
                        field.SetValue(component, copy);
                    }
                }
            }
        }

        public static void Destroy(Object obj)
        {
            if ((object)obj == null)
            {
                return;
            }
            if (obj is GameObject go)
            {
                // Destruction is immediate here: OnDisable runs, the object leaves the scene and
                // compares equal to null at once, and no OnDestroy is sent. Unity waits until the
                // end of the frame and then calls OnDestroy.
                EngineLoop.Activate(go, false);
                go.transform.SetParent(null, false);
                EngineLoop.Remove(go);
            }
            else if (obj is Component component)
            {
                // A destroyed script is only taken off its object's list, with neither OnDisable
                // nor OnDestroy, both of which Unity sends.
                component.gameObject.m_components.Remove(component);
            }
            obj.m_destroyed = true;
        }

        /// <summary>
        /// Does nothing here, so EngineLoop.Clear destroys such objects too; in Unity they survive
        /// the next scene load.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> m_components = new List<Component>();
        internal bool m_activeSelf = true;
        internal bool m_isAsset;

        public GameObject(string name)
        {
            this.name = name;
            tag = "Untagged";
            AddComponent<Transform>();
            EngineLoop.Add(this);
        }

        public string tag { get; set; }
        public Transform transform { get { return (Transform)m_components[0]; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return m_activeSelf; } }

        public bool activeInHierarchy
        {
            get
            {
                return m_activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
            }
        }

        public void SetActive(bool value)
        {
            if (m_activeSelf == value)
            {
                return;
            }
            bool was = activeInHierarchy;
            m_activeSelf = value;
            if (was != activeInHierarchy)
            {
                EngineLoop.Activate(this, !was);
            }
        }

        public bool CompareTag(string value) { return tag == value; }

        public T GetComponent<T>()
        {
            foreach (Component component in m_components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return default(T);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T();
            component.m_gameObject = this;
            m_components.Add(component);
            if (component is MonoBehaviour behaviour && activeInHierarchy && !m_isAsset)
            {
                EngineLoop.Wake(behaviour);
            }
            return component;
        }

        // Calls the method on every script of the object that has it.
        public void SendMessage(string methodName)
        {
            // An object where no script has the method is silently passed over, whereas Unity's
            // SendMessage logs an error for a missing receiver by default.
            foreach (Component component in m_components.ToArray())
            {
                if (component is MonoBehaviour behaviour)
                {
                    EngineLoop.Call(behaviour, methodName);
                }
            }
        }
    }

    public class Component : Object
    {
        internal GameObject m_gameObject;

        public GameObject gameObject { get { return m_gameObject; } }
        public Transform transform { get { return m_gameObject.transform; } }
        public string tag { get { return m_gameObject.tag; } set { m_gameObject.tag = value; } }
        public override string name { get { return m_gameObject.name; } set { m_gameObject.name = value; } }

        public T GetComponent<T>() { return m_gameObject.GetComponent<T>(); }
        public bool CompareTag(string value) { return m_gameObject.CompareTag(value); }
    }

    public class Behaviour : Component
    {
        private bool m_enabled = true;

        public bool enabled
        {
            get { return m_enabled; }
            set
            {
                if (m_enabled == value)
                {
                    return;
                }
                m_enabled = value;
                if (this is MonoBehaviour behaviour && gameObject.activeInHierarchy && behaviour.m_awoken)
                {
                    EngineLoop.Call(behaviour, value ? "OnEnable" : "OnDisable");
                }
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool m_awoken;
        internal bool m_started;
        internal List<Coroutine> m_coroutines = new List<Coroutine>();

        internal void ResetLifecycle()
        {
            m_awoken = false;
            m_started = false;
            m_coroutines = new List<Coroutine>();
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return StartCoroutine(routine, null);
        }

        public Coroutine StartCoroutine(string methodName)
        {
            MethodInfo method = EngineLoop.Find(GetType(), methodName);
            return StartCoroutine((IEnumerator)method.Invoke(this, null), methodName);
        }

        private Coroutine StartCoroutine(IEnumerator routine, string methodName)
        {
            if (!gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
                return null;
            }
            var coroutine = new Coroutine(routine, methodName);
            m_coroutines.Add(coroutine);
            coroutine.Advance();
            return coroutine;
        }

        public void StopCoroutine(string methodName)
        {
            foreach (Coroutine coroutine in m_coroutines)
            {
                if (coroutine.m_methodName == methodName)
                {
                    coroutine.m_done = true;
                }
            }
        }

        public void StopAllCoroutines()
        {
            foreach (Coroutine coroutine in m_coroutines)
            {
                coroutine.m_done = true;
            }
        }
    }

    public class YieldInstruction
    {
    }

    public class WaitForSeconds : YieldInstruction
    {
        internal float m_seconds;

        public WaitForSeconds(float seconds)
        {
            m_seconds = seconds;
        }
    }

    public class WaitForEndOfFrame : YieldInstruction
    {
    }

    public class AsyncOperation : YieldInstruction
    {
    }

    // A running coroutine: a stack of enumerators and what the top one waits for.
    public sealed class Coroutine : YieldInstruction
    {
        private readonly Stack<IEnumerator> m_stack = new Stack<IEnumerator>();
        internal readonly string m_methodName;
        internal object m_wait;
        internal float m_resumeAt;
        internal int m_frame;
        internal int m_pass;
        internal bool m_done;

        internal Coroutine(IEnumerator routine, string methodName)
        {
            m_stack.Push(routine);
            m_methodName = methodName;
        }

        internal bool Ready(bool endOfFrame)
        {
            if (m_done || (m_wait is WaitForEndOfFrame) != endOfFrame)
            {
                return false;
            }
            if (endOfFrame)
            {
                return m_pass < EngineLoop.s_pass;
            }
            if (m_wait is Coroutine inner)
            {
                return inner.m_done;
            }
            // An AsyncOperation, like any value other than WaitForSeconds, WaitForEndOfFrame or a
            // Coroutine, resumes on the next frame; Unity waits for an AsyncOperation to finish.
            return m_frame < Time.frameCount && Time.time >= m_resumeAt - 1e-4f;
        }

        internal void Advance()
        {
            while (!m_done)
            {
                IEnumerator top = m_stack.Peek();
                if (!top.MoveNext())
                {
                    m_stack.Pop();
                    m_done = m_stack.Count == 0;
                    continue;
                }
                object current = top.Current;
                if (current is IEnumerator nested)
                {
                    m_stack.Push(nested);
                    continue;
                }
                m_wait = current;
                m_frame = Time.frameCount;
                m_pass = EngineLoop.s_pass;
                m_resumeAt = current is WaitForSeconds wait ? Time.time + wait.m_seconds : 0f;
                return;
            }
        }
    }

    public class Transform : Component, IEnumerable
    {
        private Transform m_parent;
        internal readonly List<Transform> m_children = new List<Transform>();

        public Vector3 localPosition { get; set; }
        public Quaternion localRotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = Vector3.one;
        public IEnumerator GetEnumerator() { return m_children.ToArray().GetEnumerator(); }

        public Transform parent
        {
            get { return m_parent; }
            set { SetParent(value, true); }
        }

        public Vector3 position
        {
            get { return m_parent == null ? localPosition : m_parent.TransformPoint(localPosition); }
            set { localPosition = m_parent == null ? value : m_parent.InverseTransformPoint(value); }
        }

        public Quaternion rotation
        {
            get { return m_parent == null ? localRotation : m_parent.rotation * localRotation; }
            set { localRotation = m_parent == null ? value : Quaternion.Inverse(m_parent.rotation) * value; }
        }

        public Vector3 lossyScale
        {
            get { return m_parent == null ? localScale : Vector3.Scale(m_parent.lossyScale, localScale); }
        }

        public Vector3 TransformPoint(Vector3 point)
        {
            Vector3 local = localRotation * Vector3.Scale(localScale, point) + localPosition;
            return m_parent == null ? local : m_parent.TransformPoint(local);
        }

        public Vector3 InverseTransformPoint(Vector3 point)
        {
            Vector3 inParent = m_parent == null ? point : m_parent.InverseTransformPoint(point);
            Vector3 v = Quaternion.Inverse(localRotation) * (inParent - localPosition);
            return new Vector3(Divide(v.x, localScale.x), Divide(v.y, localScale.y), Divide(v.z, localScale.z));
        }

        private static float Divide(float a, float b)
        {
            return b == 0f ? 0f : a / b;
        }

        public void SetParent(Transform newParent)
        {
            SetParent(newParent, true);
        }

        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            bool wasActive = gameObject.activeInHierarchy;
            Vector3 worldPosition = position;
            Quaternion worldRotation = rotation;
            Vector3 worldScale = lossyScale;
            if (m_parent != null)
            {
                m_parent.m_children.Remove(this);
            }
            m_parent = newParent;
            if (newParent != null)
            {
                newParent.m_children.Add(this);
            }
            if (worldPositionStays)
            {
                position = worldPosition;
                rotation = worldRotation;
                Vector3 parentScale = newParent == null ? Vector3.one : newParent.lossyScale;
                localScale = new Vector3(Divide(worldScale.x, parentScale.x), Divide(worldScale.y, parentScale.y), Divide(worldScale.z, parentScale.z));
            }
            if (wasActive != gameObject.activeInHierarchy)
            {
                EngineLoop.Activate(gameObject, !wasActive);
            }
        }

        // Moves in the transform's own axes, as Space.Self does.
        public void Translate(Vector3 translation)
        {
            position = position + rotation * translation;
        }
    }

    /// <summary>
    /// Adds nothing to Transform: none of the anchors, pivot or size that Unity's RectTransform
    /// has.
    /// </summary>
    public class RectTransform : Transform
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspector : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class RangeAttribute : Attribute
    {
        public RangeAttribute(float min, float max)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ExecuteInEditMode : Attribute
    {
    }
}
