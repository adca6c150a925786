// Stand-in for the Unity engine: only the members that src/ calls, plus the host's part
// (SendMessage, Instantiate, scene loads). No renderer, no physics; the art is blank.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.PixelFormats;
using UnityEngine.SceneManagement;

namespace UnityEngine {

    public class Object {

        public string name;

        public static GameObject Instantiate(GameObject original) {
            GameObject copy = new GameObject(original.name + "(Clone)");
            copy.tag = original.tag;
            copy.components.Clear();
            foreach (Component item in original.components) {
                // A shallow copy: fields pointing at the original's objects or components still
                // point there, whereas Unity remaps references inside the copied object to the
                // clone.
                Component clone = (Component)item.MemberwiseClone();
                clone.gameObject = copy;
                copy.components.Add(clone);
            }
            copy.transform = copy.GetComponent<Transform>();
            copy.SendMessage("Awake");
            // Start runs inside this call here; Unity runs it later, before the clone's first
            // frame update.
            copy.SendMessage("Start");
            return copy;
        }

        public static void DontDestroyOnLoad(GameObject target) {
            target.kept = true;
        }

        public static T[] FindObjectsOfType<T>() where T : Object {
            return GameObject.scene.SelectMany(g => g.components).OfType<T>().ToArray();
        }
    }

    public class GameObject : Object {

        // Every live object of the active scene, and those kept by DontDestroyOnLoad.
        internal static List<GameObject> scene = new List<GameObject>();

        internal List<Component> components = new List<Component>();
        internal bool kept;

        public string tag = "Untagged";
        public Transform transform;

        public GameObject(string name) {
            this.name = name;
            transform = AddComponent<Transform>();
            scene.Add(this);
        }

        public T AddComponent<T>() where T : Component, new() {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() {
            return components.OfType<T>().FirstOrDefault();
        }

        // Calls the named method, private ones too, on each component, as Unity's host does.
        public void SendMessage(string methodName, object value = null) {
            foreach (Component item in components.ToArray()) {
                MethodInfo method = item.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                // A message that no component takes is skipped silently here; Unity's default logs
                // an error for it.
                if (method != null) {
                    method.Invoke(item, method.GetParameters().Length == 1 ? new[] { value } : null);
                }
            }
        }
    }

    public class Component : Object {

        public GameObject gameObject;

        public Transform transform {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>() {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component {

        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour {
    }

    public class Transform : Component {

        public Vector3 position;
    }

    public struct Vector3 {

        public float x, y, z;

        public Vector3(float x, float y) : this(x, y, 0) {
        }

        public Vector3(float x, float y, float z) {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static float Distance(Vector3 a, Vector3 b) {
            return (float)System.Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
        }
    }

    public class Camera : Behaviour {

        public float aspect = (float)Screen.width / Screen.height;
        public float orthographicSize = 5;

        public static Camera main {
            get { return GameObject.scene.Where(g => g.tag == "MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(); }
        }
    }

    // The phone's screen.
    public static class Screen {

        /// <summary>
        /// Fixed at 1080 by 1920, where Unity reports the real screen's size.
        /// </summary>
        public static int width = 1080;
        public static int height = 1920;
    }

    public class Animator : Behaviour {

        Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value) {
            bools[name] = value;
        }

        public bool GetBool(string name) {
            return bools.GetValueOrDefault(name);
        }
    }

    // Built by the host, which plays the physics, for the object touched.
    public class Collision2D {

        public GameObject gameObject;

        public Collision2D(GameObject other) {
            gameObject = other;
        }

        public Transform transform {
            get { return gameObject.transform; }
        }
    }

    public class CircleCollider2D : Behaviour {

        public float radius = 0.5f;
    }

    public class Sprite : Object {
    }

    // Blank: the game's art is missing.
    public class Texture2D : Object {

        int width, height;

        public Texture2D(int width, int height) {
            this.width = width;
            this.height = height;
        }

        public byte[] EncodeToPNG() {
            using (Image<Rgba32> image = new Image<Rgba32>(width, height)) {
                MemoryStream png = new MemoryStream();
                image.SaveAsPng(png);
                return png.ToArray();
            }
        }
    }

    public static class AudioListener {

        public static float volume = 1;
    }

    public static class Debug {

        public static void Log(object message) {
            System.Console.WriteLine(message);
        }
    }

    public static class Random {

        public static int Range(int min, int max) {
            return System.Random.Shared.Next(min, max);
        }
    }

    // Kept in memory for the run.
    public static class PlayerPrefs {

        static Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue = 0) {
            return ints.GetValueOrDefault(key, defaultValue);
        }

        public static void SetInt(string key, int value) {
            ints[key] = value;
        }
    }

    public static class Application {

        public static string identifier = "com.example.puzzle";

        public static string persistentDataPath {
            // A folder under the system temp path, created on each read; Unity gives the app's own
            // data folder.
            get { return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), identifier)).FullName; }
        }

        // Only logs the address that the phone would open.
        public static void OpenURL(string url) {
            Debug.Log("Opening " + url);
        }
    }
}

namespace UnityEngine.SceneManagement {

    public struct Scene {

        public int buildIndex;
    }

    public static class SceneManager {

        static Scene active;

        // Makes the index the active scene's and drops every object not kept by DontDestroyOnLoad.
        public static void LoadScene(int sceneBuildIndex) {
            Debug.Log("Loading scene " + sceneBuildIndex);
            active.buildIndex = sceneBuildIndex;
            // Dropped objects only leave the list, with no OnDestroy, and the switch is done when
            // this returns; Unity completes a scene load in the next frame.
            GameObject.scene.RemoveAll(g => !g.kept);
        }

        public static Scene GetActiveScene() {
            return active;
        }
    }
}

namespace UnityEngine.UI {

    public class Text : Behaviour {

        public string text;
    }

    public class Image : Behaviour {

        public Sprite sprite;
    }

    public class Button : Behaviour {

        public Image image;
    }
}
