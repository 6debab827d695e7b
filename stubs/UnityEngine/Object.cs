// Stand-in for the Unity engine: Object, GameObject, Component and Transform. GameObjects made at
// run time live in the current scene; those loaded by Resources are assets that run no scripts
// until they are instantiated.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool m_destroyed;
        private string m_name = "";

        public virtual string name
        {
            get { return m_name; }
            set { m_name = value; }
        }

        private static bool IsNull(Object o) { return (object)o == null || o.m_destroyed; }

        /// <summary>As in Unity, a destroyed object compares equal to null.</summary>
        public static bool operator ==(Object x, Object y)
        {
            bool xNull = IsNull(x), yNull = IsNull(y);
            if (xNull || yNull) return xNull && yNull;
            return ReferenceEquals(x, y);
        }

        public static bool operator !=(Object x, Object y) { return !(x == y); }

        public static implicit operator bool(Object exists) { return !IsNull(exists); }

        /// <summary>
        /// Only references are compared here, so a destroyed object does not Equals null. Unity's
        /// Object.Equals follows the same rule as == above, so there it does.
        /// </summary>
        public override bool Equals(object other) { return ReferenceEquals(this, other); }
        public override int GetHashCode() { return base.GetHashCode(); }
        /// <summary>
        /// This gives the bare name, whereas Unity's Object.ToString adds the type in brackets
        /// after the name.
        /// </summary>
        public override string ToString() { return name; }

        public static void Destroy(Object obj) { EngineLoop.Destroy(obj, 0); }
        public static void Destroy(Object obj, float t) { EngineLoop.Destroy(obj, t); }

        public static Object Instantiate(Object original) { return Instantiate(original, null); }

        /// <summary>Copies a GameObject into the scene under parent.</summary>
        public static Object Instantiate(Object original, Transform parent)
        {
            GameObject source = original as GameObject;
            // Anything but a GameObject throws here, including a component. Unity instead
            // instantiates a component by copying its GameObject and returns the copy of that
            // component.
            if (source == null) throw new ArgumentException("The Object you want to instantiate is null.");
            var created = new List<MonoBehaviour>();
            var copies = new Dictionary<Object, Object>();
            GameObject copy = source.CloneInto(parent, created, copies);
            copy.name = source.name + "(Clone)";
            // References between objects of the copied tree point into the copy, as in Unity.
            foreach (MonoBehaviour mb in created)
                foreach (FieldInfo f in mb.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                    if (f.GetValue(mb) is Object o && copies.TryGetValue(o, out Object mapped)) f.SetValue(mb, mapped);
            EngineLoop.AwakeAll(created);
            return copy;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> m_components = new List<Component>();
        internal readonly Transform m_transform;
        internal bool m_isAsset;
        private bool m_active = true;

        public GameObject(string name) : this(name, false) { }

        internal GameObject(string name, bool isAsset)
        {
            this.name = name;
            m_isAsset = isAsset;
            m_transform = new Transform();
            Attach(m_transform);
            if (!isAsset) EngineLoop.AddToScene(this);
        }

        public Transform transform { get { return m_transform; } }
        /// <summary>
        /// Any text is accepted as a tag here, whereas Unity throws when the tag is not defined in
        /// the project.
        /// </summary>
        public string tag { get; set; } = "Untagged";
        public bool activeSelf { get { return m_active; } }

        public bool activeInHierarchy
        {
            get
            {
                if (!m_active) return false;
                Transform parent = m_transform.m_parent;
                return parent == null || parent.m_gameObject.activeInHierarchy;
            }
        }

        public void SetActive(bool value)
        {
            if (m_active == value) return;
            m_active = value;
            if (m_isAsset) return;
            if (value) EngineLoop.AwakeAll(EngineLoop.BehavioursIn(this));
            else EngineLoop.StopCoroutinesIn(this);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        /// <summary>Adds a component; a script's Awake runs at once when the object is active.</summary>
        public Component AddComponent(Type type)
        {
            Component c = CreateComponent(type);
            if (c is MonoBehaviour mb && !m_isAsset)
                EngineLoop.AwakeAll(new List<MonoBehaviour> { mb });
            return c;
        }

        internal Component CreateComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type, true);
            Attach(c);
            if (!m_isAsset) EngineLoop.Register(c);
            return c;
        }

        private void Attach(Component c)
        {
            c.m_gameObject = this;
            m_components.Add(c);
        }

        internal void Detach(Component c) { m_components.Remove(c); }

        public T GetComponent<T>()
        {
            foreach (Component c in m_components)
                if (!c.m_destroyed && c is T found) return found;
            return default(T);
        }

        /// <summary>Looks at this object, then its active children depth first.</summary>
        public T GetComponentInChildren<T>()
        {
            // This object's own components are searched even when the object is inactive. Without
            // includeInactive, Unity's GetComponentInChildren returns only components on active
            // objects.
            T found = GetComponent<T>();
            if (found != null) return found;
            foreach (Transform child in m_transform.m_children)
            {
                if (!child.m_gameObject.activeSelf) continue;
                found = child.m_gameObject.GetComponentInChildren<T>();
                if (found != null) return found;
            }
            return default(T);
        }

        /// <summary>
        /// Finds an active object in the scene by name, or by a path such as "House2/collect_101/obj1"
        /// whose last part is the object and whose earlier parts are its parents.
        /// </summary>
        public static GameObject Find(string name)
        {
            // A leading "/" leaves an empty first part. So "/Name" matches here only an object
            // whose parent has an empty name, while Unity reads it as an object with no parent.
            string[] parts = name.Split('/');
            foreach (GameObject go in EngineLoop.SceneObjects())
            {
                if (!go.activeInHierarchy || go.name != parts[parts.Length - 1]) continue;
                Transform t = go.m_transform;
                bool match = true;
                for (int i = parts.Length - 2; i >= 0 && match; i--)
                {
                    t = t.m_parent;
                    match = t != null && t.m_gameObject.name == parts[i];
                }
                if (match) return go;
            }
            return null;
        }

        internal GameObject CloneInto(Transform parent, List<MonoBehaviour> created, Dictionary<Object, Object> copies)
        {
            var copy = new GameObject(name, parent != null && parent.m_gameObject.m_isAsset);
            copies[this] = copy;
            copies[m_transform] = copy.m_transform;
            copy.tag = tag;
            copy.m_active = m_active;
            copy.m_transform.localPosition = m_transform.localPosition;
            copy.m_transform.localRotation = m_transform.localRotation;
            copy.m_transform.localScale = m_transform.localScale;
            if (parent != null) copy.m_transform.SetParent(parent, false);
            foreach (Component c in m_components)
            {
                if (c is Transform || c.m_destroyed) continue;
                Component cc = copy.CreateComponent(c.GetType());
                cc.CopyFrom(c);
                copies[c] = cc;
                if (cc is MonoBehaviour mb) created.Add(mb);
            }
            foreach (Transform child in m_transform.m_children.ToArray())
                child.m_gameObject.CloneInto(copy.m_transform, created, copies);
            return copy;
        }
    }

    public class Component : Object
    {
        internal GameObject m_gameObject;

        internal GameObject Alive()
        {
            if (m_destroyed)
                throw new MissingReferenceException("The object of type '" + GetType().Name + "' has been destroyed but you are still trying to access it.");
            return m_gameObject;
        }

        public GameObject gameObject { get { return Alive(); } }
        public Transform transform { get { return Alive().m_transform; } }

        public override string name
        {
            get { return m_gameObject.name; }
            set { m_gameObject.name = value; }
        }

        public T GetComponent<T>() { return Alive().GetComponent<T>(); }
        public T GetComponentInChildren<T>() { return Alive().GetComponentInChildren<T>(); }

        /// <summary>
        /// What Instantiate copies: the public fields of scripts (Unity's serialized fields); the
        /// engine's own components copy their settings.
        /// </summary>
        internal virtual void CopyFrom(Component source)
        {
            foreach (FieldInfo f in GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                if (!f.IsInitOnly) f.SetValue(this, f.GetValue(source));
        }
    }

    public class MissingReferenceException : Exception
    {
        public MissingReferenceException(string message) : base(message) { }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
        public bool isActiveAndEnabled { get { return enabled && !m_destroyed && m_gameObject.activeInHierarchy; } }
    }

    public class Transform : Component
    {
        internal Transform m_parent;
        internal readonly List<Transform> m_children = new List<Transform>();

        public Vector3 localPosition { get; set; }
        public Quaternion localRotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = Vector3.one;

        public Transform parent
        {
            get { return m_parent; }
            set { SetParent(value, true); }
        }

        /// <summary>
        /// An index out of range throws the list's ArgumentOutOfRangeException, whereas Unity
        /// throws its own UnityException.
        /// </summary>
        public Transform GetChild(int index) { return m_children[index]; }

        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            Vector3 world = position;
            Quaternion worldRotation = rotation;
            if (m_parent != null) m_parent.m_children.Remove(this);
            m_parent = newParent;
            if (newParent != null) newParent.m_children.Add(this);
            if (worldPositionStays)
            {
                position = world;
                rotation = worldRotation;
            }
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

        public Vector3 TransformPoint(Vector3 point)
        {
            Vector3 p = localPosition + localRotation * Vector3.Scale(localScale, point);
            return m_parent == null ? p : m_parent.TransformPoint(p);
        }

        public Vector3 InverseTransformPoint(Vector3 point)
        {
            Vector3 p = m_parent == null ? point : m_parent.InverseTransformPoint(point);
            p = Quaternion.Inverse(localRotation) * (p - localPosition);
            return new Vector3(p.x / localScale.x, p.y / localScale.y, p.z / localScale.z);
        }

        /// <summary>Moves along the object's own axes.</summary>
        public void Translate(float x, float y, float z)
        {
            position = position + rotation * new Vector3(x, y, z);
        }

        /// <summary>A child by name, or by a path of child names; inactive children count.</summary>
        public Transform Find(string n)
        {
            Transform t = this;
            foreach (string part in n.Split('/'))
            {
                Transform next = null;
                foreach (Transform child in t.m_children)
                    if (child.m_gameObject.name == part && !child.m_destroyed) { next = child; break; }
                if (next == null) return null;
                t = next;
            }
            return t;
        }

        internal override void CopyFrom(Component source) { }
    }
}
