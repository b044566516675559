// A stand-in for the Unity engine, which can't be had here; not the engine. Only the members that
// src/, example/ and tests/ call, with the engine's signatures. The host (example/) builds the scene,
// sets each frame's input and fires triggers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        bool destroyed;
        internal virtual bool alive => !destroyed;
        /// <summary>
        /// Takes effect at once here, so the object tests false straight away; Unity destroys it
        /// only after the current Update loop.
        /// </summary>
        public static void Destroy(Object obj) => obj.destroyed = true;
        public static implicit operator bool(Object obj) => obj != null && obj.alive;
    }

    public class GameObject : Object
    {
        readonly List<Component> components = new List<Component>();
        public bool activeSelf { get; private set; } = true;
        public GameObject() { AddComponent<Transform>(); }
        public Transform transform => (Transform)components[0];
        // Children go with their parent.
        internal override bool alive => base.alive && (transform.parent == null || transform.parent.gameObject);
        public T AddComponent<T>() where T : Component
        {
            var component = Activator.CreateInstance<T>();
            component.gameObject = this;
            components.Add(component);
            return component;
        }
        public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);
        public Component[] GetComponents(Type type) => components.FindAll(type.IsInstanceOfType).ToArray();
        /// <summary>
        /// Only sets the flag. Unity also calls OnEnable or OnDisable and deactivates the children
        /// in the hierarchy.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        internal override bool alive => base.alive && gameObject;
        public Transform transform => gameObject.transform;
        public Rigidbody rigidbody => gameObject.GetComponent(typeof(Rigidbody)) as Rigidbody;
        public AudioSource audio => gameObject.GetComponent(typeof(AudioSource)) as AudioSource;
    }

    public class MonoBehaviour : Component
    {
        // Runs the routine to its end at once.
        public void StartCoroutine_Auto(IEnumerator routine) { while (routine.MoveNext()) { } }
    }

    // No rotation or scale.
    public class Transform : Component
    {
        public Vector3 localPosition;
        public Transform parent;
        public Vector3 position => parent == null ? localPosition : parent.position + localPosition;
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    }

    public enum TouchPhase { Began, Moved, Ended, Canceled }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    // The host sets the frame's touches and left mouse button.
    public static class Input
    {
        public static Touch[] touches = { };
        public static Vector3 mousePosition;
        public static bool mouseDown, mouseHeld, mouseUp;
        public static int touchCount => touches.Length;
        public static Touch GetTouch(int index) => touches[index];
        public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;
        public static bool GetMouseButton(int button) => button == 0 && mouseHeld;
        public static bool GetMouseButtonUp(int button) => button == 0 && mouseUp;
    }

    public static class Time
    {
        public static float time;
    }

    // Along +z (see Camera).
    public struct Ray
    {
        public Vector3 origin;
    }

    public struct RaycastHit
    {
        public Collider collider;
    }

    // Orthographic, looking along +z: a screen point is an offset in world units from the camera.
    public class Camera : Component
    {
        public static Camera main;
        public Ray ScreenPointToRay(Vector3 position) => new Ray { origin = transform.position + position };
    }

    public class Collider : Component { }

    // A unit box around its object's position.
    public class BoxCollider : Collider
    {
        internal static readonly List<BoxCollider> all = new List<BoxCollider>();
        public BoxCollider() { all.Add(this); }
    }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default;
            BoxCollider.all.RemoveAll(box => !box);
            foreach (var box in BoxCollider.all)
            {
                var p = box.transform.position;
                float distance = p.z - 0.5f - ray.origin.z;
                // Checks only the box's own activeSelf, whereas Unity also skips colliders under
                // an inactive parent.
                if (box.gameObject.activeSelf && Math.Abs(ray.origin.x - p.x) <= 0.5f
                    && Math.Abs(ray.origin.y - p.y) <= 0.5f && distance >= 0 && distance <= maxDistance)
                {
                    maxDistance = distance;
                    hitInfo.collider = box;
                }
            }
            return hitInfo.collider != null;
        }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
    }

    public class AudioClip : Object { }

    public class AudioSource : Component
    {
        /// <summary>
        /// Prints the clip's name and plays nothing.
        /// </summary>
        public void PlayOneShot(AudioClip clip) => Console.WriteLine("PlayOneShot " + clip.name);
    }

    public enum RuntimePlatform { LinuxPlayer, IPhonePlayer }

    public static class Application
    {
        /// <summary>
        /// Always LinuxPlayer, so InputTools starts on the mouse; Unity reports the platform the
        /// game runs on.
        /// </summary>
        public static RuntimePlatform platform => RuntimePlatform.LinuxPlayer;
        /// <summary>
        /// Prints the address and opens nothing.
        /// </summary>
        public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);
    }

    // Kept as key=value lines in a text file, from one start to the next.
    public static class PlayerPrefs
    {
        public static string path = "prefs.txt";
        static Dictionary<string, int> Read() => !File.Exists(path) ? new Dictionary<string, int>()
            : File.ReadAllLines(path).Select(line => line.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]));
        public static bool HasKey(string key) => Read().ContainsKey(key);
        public static int GetInt(string key, int defaultValue) => Read().TryGetValue(key, out var value) ? value : defaultValue;
        public static void SetInt(string key, int value)
        {
            var prefs = Read();
            prefs[key] = value;
            File.WriteAllLines(path, prefs.Select(p => p.Key + "=" + p.Value));
        }
    }
}
