// The console host: it does Unity's part, which can't be had here. It builds each scene as the bare objects that its
// script reaches for (no art), starts it, turns typed lines into button clicks, car hits and frames, and prints what
// the scene shows.
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Root object of the current scene. Only Frame replaces it, so the first call to Frame must
    /// come before the input loop reads it.
    /// </summary>
    static GameObject scene;

    public static void Main()
    {
        // Floats are joined into the printed text, so the invariant culture keeps the decimal
        // point as '.' and the output comparable with fixed expected text.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        SceneManager.LoadScene("GameStart");
        Frame();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // The first word is the command and the rest is its value: "LevelButton 5" gives
            // "LevelButton" and "5". An empty line gives [""], which matches nothing but still
            // runs a frame.
            string[] words = line.Trim().Split(' ', 2);
            string value = words.Length > 1 ? words[1] : "";
            // This is null in every scene whose script is not GamePlay, which turns collide and
            // trigger into no-ops there.
            GamePlay play = scene.GetComponent<GamePlay>();
            if (words[0] == "collide" || words[0] == "trigger")
            {
                // A time scale of 0 stops physics, so the car meets nothing.
                if (play != null && Time.timeScale > 0)
                {
                    // The object that is hit is tagged with the typed value and never parented, so
                    // Print never shows it.
                    GameObject other = new GameObject(value);
                    other.tag = value;
                    Collision collision = new Collision();
                    collision.gameObject = other;
                    bool hit = words[0] == "collide";
                    // "collide" hands the car a Collision that points at the tagged object, and
                    // "trigger" hands it a Collider component added to that object.
                    play.Car.gameObject.SendMessage(hit ? "OnCollisionEnter" : "OnTriggerEnter", hit ? collision : other.AddComponent<Collider>());
                }
            }
            // A button calls a public method of the scene's script.
            else if (scene.GetComponent<MonoBehaviour>().GetType().GetMethod(words[0], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly) != null)
            {
                // SendMessage converts the typed string to the method's parameter type, so
                // "LevelButton 5" passes the int 5.
                scene.SendMessage(words[0], value);
            }
            // Every input line produces exactly one printed frame, whether or not it matched
            // anything, and the tests count frames on that basis.
            Frame();
        }
    }

    static void Frame()
    {
        if (SceneManager.loading != null)
        {
            scene = Build(SceneManager.loading);
            // The request is cleared before Start runs, so a LoadScene called from Start survives
            // until the next frame.
            SceneManager.loading = null;
            // Start runs before the first Update of the same frame. Children that are inactive, as
            // GameObject fields are built, get neither call.
            scene.BroadcastMessage("Start");
        }
        scene.BroadcastMessage("Update");
        Print(scene.transform, "");
        Console.WriteLine();
    }

    static GameObject Build(string name)
    {
        GameObject root = new GameObject(name);
        // The scene name is also the name of the script class that gets instantiated on the root.
        Component script = root.AddComponent(Type.GetType(name));
        // An inactive object for each GameObject field, an active one for each Transform field.
        foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
        {
            GameObject child = Add(root, field.Name, field.FieldType == typeof(Transform));
            field.SetValue(script, field.FieldType == typeof(Transform) ? child.transform : (object)child);
        }
        if (script is GameLevel)
        {
            for (int i = 1; i <= 10; i++)
            {
                // Ten buttons, Level1 to Level10, each given an active Lock child for the script
                // to show or hide.
                Add(Add(((GameLevel)script).level.gameObject, "Level" + i, true), "Lock", true);
            }
        }
        else if (script is GamePlay)
        {
            GamePlay play = (GamePlay)script;
            for (int i = 0; i < 12; i++)
            {
                // Twelve children named "0" to "11" start inactive, so only the ones the script
                // activates get printed.
                Add(play.Level.gameObject, i.ToString(), false);
            }
            Car car = play.Car.gameObject.AddComponent<Car>();
            // The health slider is a child of the car, so it prints indented under the car line.
            car.CarSlider = Add(play.Car.gameObject, "Slider", true).AddComponent<Slider>();
        }
        else if (script is GameWin)
        {
            Add(root, "Title", true);
            Add(root, "Next", true);
            Add(root, "Home", true);
        }
        return root;
    }

    static GameObject Add(GameObject parent, string name, bool active)
    {
        // Add returns the child, so calls can nest, as the Level buttons with their Lock show.
        GameObject child = new GameObject(name);
        child.transform.SetParent(parent.transform);
        child.SetActive(active);
        return child;
    }

    /// <summary>
    /// The tree is printed depth first with two more spaces per level, and inactive objects are
    /// skipped along with all their children. The car prints its world position and yaw, a slider
    /// prints its value, and any other object prints its local position only when that is not zero,
    /// as in "Home at (0, -267, 0)".
    /// </summary>
    static void Print(Transform transform, string indent)
    {
        string line = indent + transform.gameObject.name;
        Slider slider = transform.gameObject.GetComponent<Slider>();
        if (transform.gameObject.GetComponent<Car>() != null)
        {
            line += " at " + transform.position + " facing " + transform.rotation.eulerAngles.y;
        }
        else if (slider != null)
        {
            line += " " + slider.value;
        }
        else if (!transform.localPosition.Equals(new Vector3()))
        {
            line += " at " + transform.localPosition;
        }
        Console.WriteLine(line);
        for (int i = 0; i < transform.childCount; i++)
        {
            if (transform.GetChild(i).gameObject.activeSelf)
            {
                Print(transform.GetChild(i), indent + "  ");
            }
        }
    }
}
