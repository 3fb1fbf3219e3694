// Plain stand-in for the Unity engine, a host that is not rebuilt: only the members that src/ and the start call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        /// <summary>
        /// Copies only the component types and leaves every field at its default, whereas Unity's
        /// Instantiate also copies serialized field values and child objects.
        /// </summary>
        public static GameObject Instantiate(GameObject original)
        {
            var copy = new GameObject { tag = original.tag };
            foreach (var component in original.components)
                if (!copy.components.Any(c => c.GetType() == component.GetType())) copy.AddComponent(component.GetType());
            return copy;
        }

        /// <summary>
        /// Removes at once and only a GameObject; Unity delays destruction to the end of the frame
        /// and can also destroy a component.
        /// </summary>
        public static void Destroy(Object original) => GameObject.scene.Remove(original as GameObject);
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component { public bool isActiveAndEnabled => gameObject.activeSelf; }

    public class GameObject : Object
    {
        // The scene's live objects, in the order they were made.
        public static List<GameObject> scene = new List<GameObject>();
        internal List<Component> components = new List<Component>();
        public string tag;
        public bool activeSelf = true;
        public GameObject gameObject => this;

        public GameObject() => scene.Add(this);
        /// <summary>
        /// Only sets the flag; Unity also calls OnEnable or OnDisable.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        /// <summary>
        /// Inactive objects are found here too, unlike Unity, which returns only active ones.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) => scene.FirstOrDefault(g => g.tag == tag);

        internal Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            Call(component, "Awake");
            return component;
        }

        public void SendMessage(string name)
        {
            foreach (var component in components.ToList()) Call(component, name);
        }

        static void Call(Component component, string name) =>
            component.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
    }

    public record struct Vector2(float x, float y);

    public record struct Vector3(float x, float y, float z)
    {
        public static Vector3 zero => default;
        public override string ToString() => $"({x}, {y}, {z})";
    }

    public record struct Color(float r, float g, float b, float a) { public static Color white => new Color(1, 1, 1, 1); }
    public static class Time { public static float deltaTime; }
    public class Shader { public static Shader Find(string name) => new Shader(); }
    public class Material : Object { public Color color; public Material(Shader shader) { } }

    public class LineRenderer : Component
    {
        List<Vector3> positions = new List<Vector3>();
        public Material material;
        public float startWidth, endWidth;
        public Color startColor, endColor;
        public bool useWorldSpace;

        public int positionCount
        {
            get => positions.Count;
            set
            {
                if (value < positions.Count) positions.RemoveRange(value, positions.Count - value);
                else positions.AddRange(new Vector3[value - positions.Count]);
            }
        }

        public void SetPosition(int index, Vector3 position) => positions[index] = position;
        public Vector3 GetPosition(int index) => positions[index];
    }
}

namespace UnityEngine.UI
{
    public class Text { public string text; }

    public class Button : Component
    {
        public ClickEvent onClick = new ClickEvent();

        public class ClickEvent
        {
            Action listeners;
            public void AddListener(Action listener) => listeners += listener;
            public void Invoke() => listeners?.Invoke();
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData { public Vector2 position; }
    public interface IBeginDragHandler { void OnBeginDrag(PointerEventData eventData); }
    public interface IDragHandler { void OnDrag(PointerEventData eventData); }
    public interface IEndDragHandler { void OnEndDrag(PointerEventData eventData); }
}
