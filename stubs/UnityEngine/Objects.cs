// Stand-in for the Unity engine's objects: game objects, components, behaviours and transforms.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return ReferenceEquals(this, other);
        }

        public override int GetHashCode()
        {
            return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
        }

        public static void DestroyImmediate(Object o)
        {
            Engine.Remove(o);
        }

        public static void Destroy(Object o)
        {
            Destroy(o, 0);
        }

        public static void Destroy(Object o, float t)
        {
            if (o is null) return;
            Engine.destroys.Add((o, Time.now + t));
        }

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = Copy(original, null);
            copy.name = original.name + "(Clone)";
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            Engine.Wake();
            return copy;
        }

        static GameObject Copy(GameObject original, Transform parent)
        {
            GameObject copy = new GameObject(original.name) { tag = original.tag, active = original.active, copy = true };
            copy.transform.SetParent(parent);
            copy.transform.localPosition = original.transform.localPosition;
            copy.transform.localScale = original.transform.localScale;
            copy.transform.rotation = original.transform.rotation;
            foreach (Component c in original.components)
            {
                copy.Attach(c.Copy());
            }
            foreach (Transform child in original.transform.children.ToList())
            {
                Copy(child.gameObject, copy.transform);
            }
            return copy;
        }

        public static void DontDestroyOnLoad(Object o)
        {
            (o as GameObject ?? ((Component)o).gameObject).kept = true;
        }
    }

    public class GameObject : Object
    {
        internal static List<GameObject> all = new List<GameObject>();
        internal List<Component> components = new List<Component>();
        internal bool active = true, kept, copy;
        internal int scene = SceneManager.loads;
        public string tag = "Untagged";

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            all.Add(this);
        }

        public Transform transform { get; }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy { get { return active && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); } }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T();
            Attach(c);
            Engine.Wake();
            return c;
        }

        internal void Attach(Component c)
        {
            c.gameObject = this;
            components.Add(c);
            if (c is MonoBehaviour m)
            {
                Engine.behaviours.Add(m);
                Engine.asleep.Add(m);
            }
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public Component GetComponent(string type)
        {
            return components.FirstOrDefault(c => c.GetType().Name == type);
        }

        public void SetActive(bool value)
        {
            active = value;
            Engine.Wake();
        }

        public bool CompareTag(string t)
        {
            return tag == t;
        }

        public static GameObject FindGameObjectWithTag(string t)
        {
            // A tag that is not defined gives null in this stub, unlike Unity, which throws.
            return all.FirstOrDefault(g => g.tag == t && g.activeInHierarchy);
        }

        public static GameObject Find(string n)
        {
            // Matches the name only, unlike Unity, which treats a name containing a slash as a
            // path.
            return all.FirstOrDefault(g => g.name == n && g.activeInHierarchy);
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

        internal virtual Component Copy()
        {
            Component c = (Component)MemberwiseClone();
            c.destroyed = false;
            return c;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        internal override Component Copy()
        {
            MonoBehaviour m = (MonoBehaviour)base.Copy();
            m.awoken = m.started = false;
            return m;
        }

        public void Invoke(string method, float time)
        {
            Engine.invokes.Add(new Engine.Call { target = this, method = method, due = Time.now + time, rate = -1 });
        }

        public void InvokeRepeating(string method, float time, float repeatRate)
        {
            Engine.invokes.Add(new Engine.Call { target = this, method = method, due = Time.now + time, rate = repeatRate });
        }

        public void CancelInvoke(string method)
        {
            Engine.invokes.RemoveAll(c => c.target == this && c.method == method);
        }

        public void StartCoroutine(IEnumerator routine)
        {
            // Runs the routine to its first yield at once, as Unity does, but returns no handle,
            // unlike Unity, which returns a Coroutine.
            if (routine.MoveNext())
            {
                Engine.coroutines.Add((this, routine));
            }
        }
    }

    public class Transform : Component
    {
        internal List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Quaternion rotation = Quaternion.identity;

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                Vector3 p = position;
                SetParent(value);
                position = p;
            }
        }

        Transform parentTransform;

        internal void SetParent(Transform value)
        {
            parentTransform?.children.Remove(this);
            parentTransform = value;
            value?.children.Add(this);
        }

        public Vector3 position
        {
            // Adds only the parent's position, ignoring its rotation and scale, unlike Unity.
            get { return parent is null ? localPosition : parent.position + localPosition; }
            set { localPosition = parent is null ? value : value - parent.position; }
        }

        public Vector3 eulerAngles
        {
            get { return rotation.eulerAngles; }
            set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
        }

        public int childCount { get { return children.Count; } }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public Transform Find(string n)
        {
            return children.FirstOrDefault(c => c.gameObject.name == n);
        }

        public void Rotate(float x, float y, float z)
        {
            eulerAngles = eulerAngles + new Vector3(x, y, z);
        }

        public void Translate(float x, float y, float z)
        {
            // Moves in the parent's space, ignoring the object's rotation, unlike Unity, whose
            // default moves along the object's own axes.
            localPosition = localPosition + new Vector3(x, y, z);
        }
    }
}
