// Stand-in for the Unity engine, which is not rebuilt here: only the members that src/, the start
// example and the tests call, doing plain work in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        // The copy joins the scene, named as the engine names it.
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            // Only the name, tag, position and rotation are copied here, unlike Unity, which also
            // clones the original's components and children.
            var copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }

        public static void Destroy(GameObject obj)
        {
            // Removal here is immediate, unlike Unity, which destroys the object after the current
            // frame's update loop.
            GameObject.scene.Remove(obj);
        }
    }

    public class GameObject : Object
    {
        public static List<GameObject> scene = new List<GameObject>(); // The live objects
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform = new Transform();
        List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            scene.Add(this);
        }

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public static GameObject FindGameObjectWithTag(string tag) => scene.Find(o => o.activeSelf && o.tag == tag);

        // Calls the method, public or private, on each component that has it.
        public void SendMessage(string methodName, object value = null)
        {
            // A method that no component has is skipped silently here, whereas Unity by default
            // logs an error when nothing receives the message.
            foreach (var c in components)
            {
                var m = c.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                m?.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value });
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component { }

    public class Collider : Component { }

    public class Transform
    {
        public Vector3 position;
        public Quaternion rotation;

        public void Rotate(Vector3 eulers)
        {
            // The Euler angles are simply summed here, unlike Unity, which composes the turn as a
            // quaternion rotation in local space.
            rotation.eulerAngles += eulers;
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(Vector3 v, float f) => new Vector3(v.x * f, v.y * f, v.z * f);

        public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
    }

    // Holds Euler angles in degrees.
    public struct Quaternion
    {
        public Vector3 eulerAngles;
        public static Quaternion identity => default;
        public static Quaternion Euler(float x, float y, float z) => new Quaternion { eulerAngles = new Vector3(x, y, z) };
    }

    public static class Time
    {
        public static float deltaTime; // Set by the host each frame
    }

    public enum KeyCode { Escape }

    public static class Input
    {
        public static HashSet<KeyCode> held = new HashSet<KeyCode>(); // Keys the host holds this frame
        public static bool GetKey(KeyCode key) => held.Contains(key);
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, int> ints = new Dictionary<string, int>();
        public static int GetInt(string key) => ints.TryGetValue(key, out var v) ? v : 0;
        public static void SetInt(string key, int value) => ints[key] = value;
    }

    public static class Application
    {
        public static event Action quitting;
        public static void Quit() => quitting?.Invoke();
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // Scenes are built in code here, so loading one starts from an empty scene.
        public static void LoadScene(string sceneName) => GameObject.scene.Clear();
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }

    public class Dropdown : Component
    {
        public int value;
        public List<OptionData> options = new List<OptionData>();
        public Text captionText;

        public void RefreshShownValue() => captionText.text = options[value].text;

        public class OptionData
        {
            public string text;
            public OptionData(string text) => this.text = text;
        }
    }
}
