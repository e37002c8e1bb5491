// A stand-in for the Unity engine, not Unity: the objects of a scene, 2D only, with no parent/child hierarchy.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        // A clone enters the scene with copies of the original's components and fields, and gets its own Awake and Start
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject source = original as GameObject ?? (original as Component).gameObject;
            GameObject clone = new GameObject(source.name + "(Clone)") { tag = source.tag };
            // MemberwiseClone copies each component's fields as they are, so a field that pointed
            // at another component of the original still points there in the clone; Unity points
            // such references at the clone's own components.
            clone.components = source.components.Select(c => c.CloneFor(clone)).ToList();
            clone.transform = clone.GetComponent<Transform>();
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            foreach (MonoBehaviour behaviour in clone.components.OfType<MonoBehaviour>().ToList())
            {
                behaviour.Send("Awake");
            }
            return (T)(original is GameObject ? clone : (Object)clone.transform);
        }

        // The object goes at the end of the frame, or t seconds from now; the earliest request wins
        public static void Destroy(GameObject obj, float t = 0)
        {
            obj.destroyTime = System.Math.Min(obj.destroyTime, Time.time + t);
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform;
        internal bool active = true;
        internal float destroyTime = float.PositiveInfinity;
        internal List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            Engine.scene.Add(this);
            transform = AddComponent<Transform>();
        }

        // Stand-in's: a prefab is kept out of the scene; only its clones enter it
        public static GameObject MakePrefab(string name)
        {
            GameObject prefab = new GameObject(name);
            Engine.scene.Remove(prefab);
            return prefab;
        }

        public void SetActive(bool value) => active = value;

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            // Awake runs here for any object in the scene, active or not; Unity waits until an
            // inactive object is activated.
            if (component is MonoBehaviour behaviour && Engine.scene.Contains(this))
            {
                behaviour.Send("Awake");
            }
            return component;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public T GetComponentInChildren<T>() where T : Component => GetComponent<T>();

        internal static IEnumerable<GameObject> Active => Engine.scene.Where(g => g.active);

        public static GameObject Find(string name) => Active.FirstOrDefault(g => g.name == name);

        /// <summary>
        /// A tag that is not defined gives null here and an empty array below, where Unity throws.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) => Active.FirstOrDefault(g => g.tag == tag);

        public static GameObject[] FindGameObjectsWithTag(string tag) => Active.Where(g => g.tag == tag).ToArray();
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;

        public bool CompareTag(string tag) => gameObject.tag == tag;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

        internal virtual Component CloneFor(GameObject owner)
        {
            Component clone = (Component)MemberwiseClone();
            clone.gameObject = owner;
            return clone;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        // Calls the script's own Awake, Start, Update or OnTriggerEnter2D, private as the scripts write them
        internal void Send(string message, params object[] args)
        {
            GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
        }

        internal override Component CloneFor(GameObject owner)
        {
            MonoBehaviour clone = (MonoBehaviour)base.CloneFor(owner);
            clone.started = false;
            return clone;
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Vector3 right
        {
            set => rotation.angle = System.MathF.Atan2(value.y, value.x) * 180 / System.MathF.PI;
        }

        public void Translate(Vector3 translation, Space relativeTo) => position += rotation * translation;

        public void Translate(float x, float y, float z, Space relativeTo) => Translate(new Vector3(x, y, z), relativeTo);

        public void Rotate(Vector3 eulers) => rotation.angle += eulers.z;

        public void Rotate(Vector3 eulers, Space relativeTo) => Rotate(eulers);

        public void Rotate(float x, float y, float z) => Rotate(new Vector3(x, y, z));
    }
}
