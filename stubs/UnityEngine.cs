// A plain stand-in for the Unity engine, which can't be had here: only the members that the scripts in src/ and the
// console host (example/Program.cs) call, in Unity's names. No physics, rendering or input: the host does those parts.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        public override string ToString()
        {
            return "(" + x + ", " + y + ", " + z + ")";
        }
    }

    public struct Quaternion
    {
        /// <summary>
        /// Angles are kept exactly as they were given, so -150 reads back as -150; Unity normalises
        /// eulerAngles to 0–360 and would give 210.
        /// </summary>
        public Vector3 eulerAngles;

        public static Quaternion Euler(float x, float y, float z)
        {
            Quaternion rotation = new Quaternion();
            rotation.eulerAngles = new Vector3(x, y, z);
            return rotation;
        }
    }

    public static class Time
    {
        public static float timeScale = 1;
    }

    // Kept in a file in the working folder, so saved values outlive the program as they do in Unity.
    public static class PlayerPrefs
    {
        const string path = "PlayerPrefs.txt";

        static Dictionary<string, string> Load()
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            if (File.Exists(path))
            {
                foreach (string line in File.ReadAllLines(path))
                {
                    string[] pair = line.Split('=', 2);
                    values[pair[0]] = pair[1];
                }
            }
            return values;
        }

        public static string GetString(string key, string defaultValue)
        {
            string value;
            return Load().TryGetValue(key, out value) ? value : defaultValue;
        }

        public static void SetString(string key, string value)
        {
            Dictionary<string, string> values = Load();
            values[key] = value;
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string> pair in values)
            {
                lines.Add(pair.Key + "=" + pair.Value);
            }
            File.WriteAllLines(path, lines);
        }
    }

    public class GameObject
    {
        public string name;
        /// <summary>
        /// Any string can be assigned as a tag here, whereas Unity throws for a tag that is not
        /// defined in the project.
        /// </summary>
        public string tag = "Untagged";
        public bool activeSelf = true;
        public Transform transform;
        List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public Component AddComponent(Type componentType)
        {
            Component component = (Component)Activator.CreateInstance(componentType);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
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

        // Calls the method, public or not, on each script, the value turned into the parameter's type.
        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component component in components.ToArray())
            {
                MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                // A method that no component has is skipped silently, whereas Unity's SendMessage,
                // with its default options, reports an error when nothing receives the message.
                if (method == null)
                {
                    continue;
                }
                ParameterInfo[] parameters = method.GetParameters();
                object[] arguments = null;
                if (parameters.Length == 1)
                {
                    Type type = parameters[0].ParameterType;
                    arguments = new object[] { type.IsInstanceOfType(value) ? value : Convert.ChangeType(value, type, CultureInfo.InvariantCulture) };
                }
                method.Invoke(component, arguments);
            }
        }

        public void BroadcastMessage(string methodName, object value = null)
        {
            SendMessage(methodName, value);
            for (int i = 0; i < transform.childCount; i++)
            {
                GameObject child = transform.GetChild(i).gameObject;
                if (child.activeSelf)
                {
                    child.BroadcastMessage(methodName, value);
                }
            }
        }
    }

    public class Component
    {
        public GameObject gameObject;

        public Transform transform { get { return gameObject.transform; } }
    }

    public class MonoBehaviour : Component
    {
        public static void print(object message)
        {
            Console.WriteLine(message);
        }
    }

    public class Transform : Component
    {
        public Vector3 localPosition;
        public Quaternion rotation;
        public Transform parent;
        List<Transform> children = new List<Transform>();

        /// <summary>
        /// Only parent offsets are added here, whereas Unity's position also applies the parents'
        /// rotation and scale.
        /// </summary>
        public Vector3 position
        {
            get { return parent == null ? localPosition : parent.position + localPosition; }
            set { localPosition = parent == null ? value : value - parent.position; }
        }

        public void SetParent(Transform newParent)
        {
            parent = newParent;
            newParent.children.Add(this);
        }

        public int childCount { get { return children.Count; } }

        public Transform GetChild(int index)
        {
            return children[index];
        }
    }

    public class Collider : Component
    {
    }

    public class Collision
    {
        public GameObject gameObject;
    }
}

namespace UnityEngine.UI
{
    public class Slider : MonoBehaviour
    {
        public float value;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // The scene asked for; the host builds it at the end of the frame, as Unity does.
        public static string loading;

        public static void LoadScene(string sceneName)
        {
            loading = sceneName;
        }
    }
}
