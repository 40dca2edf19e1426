// Stand-in for the engine's objects: only what src/ calls and what example/ needs to build scenes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        /// <summary>A destroyed object equals null, as in the engine.</summary>
        public static bool operator ==(Object a, Object b) =>
            ReferenceEquals(a, b) || (a is null || a.destroyed) && (b is null || b.destroyed);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => ReferenceEquals(this, other);
        public override int GetHashCode() => RuntimeHelpers.GetHashCode(this);

        /// <summary>Takes effect at the end of the frame.</summary>
        public static void Destroy(GameObject obj) => Engine.doomed.Add(obj);

        /// <summary>
        /// This marks the root of any object given. Unity only keeps root objects and ignores a
        /// child with a warning.
        /// </summary>
        public static void DontDestroyOnLoad(GameObject target) => target.transform.root.gameObject.kept = true;

        /// <summary>
        /// Clones the original's whole hierarchy with its components and their field values; fields that
        /// point inside the original point at the clone's own parts. Awake runs as for any new object.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            var map = new Dictionary<Object, Object>();
            var source = original as GameObject ?? ((Component)(Object)original).gameObject;
            var clone = Clone(source, map);
            foreach (var (from, to) in map.Where(pair => pair.Key is Component && pair.Key is not Transform).ToList())
                for (var type = from.GetType(); type != typeof(MonoBehaviour) && type != typeof(Component); type = type.BaseType)
                    foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        // Every instance field is copied, private and non-serialized ones
                        // included. Unity's Instantiate copies only serialized fields and leaves
                        // the rest at their initial values.
                        var value = field.GetValue(from);
                        field.SetValue(to, value is Object o && map.TryGetValue(o, out var inside) ? inside : value);
                    }
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            Engine.Awake(clone);
            return (T)map[original];
        }

        static GameObject Clone(GameObject source, Dictionary<Object, Object> map)
        {
            var clone = new GameObject(source.name) { tag = source.tag, layer = source.layer, activeSelf = source.activeSelf };
            map[source] = clone;
            map[source.transform] = clone.transform;
            clone.transform.localPosition = source.transform.localPosition;
            clone.transform.localRotation = source.transform.localRotation;
            foreach (var component in source.components.Skip(1))
                map[component] = clone.Add((Component)Activator.CreateInstance(component.GetType(), true));
            foreach (var child in source.transform.children)
                Clone(child.gameObject, map).transform.SetParent(clone.transform, false);
            return clone;
        }
    }

    public class GameObject : Object
    {
        /// <summary>
        /// Any string is accepted as a tag in this stub. Unity throws when a tag that is not
        /// defined in its tag list is assigned.
        /// </summary>
        public string tag = "Untagged";
        public int layer;
        public bool activeSelf = true;
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;

        /// <summary>A new object is in the scene; Engine.Prefab takes it out.</summary>
        public GameObject(string name)
        {
            this.name = name;
            transform = Add(new Transform());
            Engine.objects.Add(this);
        }

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value) => activeSelf = value;

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>Adds a component; its Awake runs when the scene or clone it is in is made.</summary>
        public T AddComponent<T>() where T : Component, new() => Add(new T());

        internal T Add<T>(T component) where T : Component
        {
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        /// <summary>
        /// A tag that is not defined gives null in this stub. Unity throws for an undefined tag.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) =>
            Engine.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken, started;
    }

    public class ScriptableObject : Object
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class CreateAssetMenuAttribute : Attribute
    {
        public string fileName { get; set; }
        public string menuName { get; set; }
    }

    /// <summary>A tree of poses: position and rotation are world values made from the local pose.</summary>
    public class Transform : Component
    {
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        public Transform parent
        {
            get => parentTransform;
            set => SetParent(value);
        }

        public Transform root => parent == null ? this : parent.root;
        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];

        public Vector3 position
        {
            get => parent == null ? localPosition : parent.position + parent.rotation * localPosition;
            set => localPosition = parent == null ? value : parent.rotation.inverse * (value - parent.position);
        }

        public Quaternion rotation
        {
            get => parent == null ? localRotation : parent.rotation * localRotation;
            set => localRotation = parent == null ? value : parent.rotation.inverse * value;
        }

        public Vector3 eulerAngles => rotation.eulerAngles;

        /// <summary>Keeps the world pose, so the object stays where it is.</summary>
        public void SetParent(Transform newParent) => SetParent(newParent, true);

        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            Vector3 p = position;
            Quaternion r = rotation;
            parentTransform?.children.Remove(this);
            parentTransform = newParent;
            newParent?.children.Add(this);
            if (worldPositionStays)
            {
                position = p;
                rotation = r;
            }
        }

        /// <summary>Moves in the object's own space.</summary>
        public void Translate(Vector3 translation) => position += rotation * translation;

        /// <summary>Turns in the object's own space.</summary>
        public void Rotate(float xAngle, float yAngle, float zAngle) => localRotation = localRotation * Quaternion.Euler(xAngle, yAngle, zAngle);
    }
}
