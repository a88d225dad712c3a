// Stand-in for the Unity engine (namespace UnityEngine), which cannot be had here: a plain
// version of the types and members that src/ calls, doing the engine's plain work. Frames,
// levels, input and what the player sees and hears are run by UnityStandIn.Engine (Engine.cs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityStandIn;

namespace UnityEngine
{
    public class Object
    {
        /// <summary>
        /// Only GameObjects can be copied here, anything else failing the cast, unlike Unity, which
        /// also copies components; and the copy keeps the original's name where Unity appends
        /// "(Clone)".
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
            => (T)(Object)((GameObject)(Object)original).Clone(position, rotation);

        public static void Destroy(Object obj) => Destroy(obj, 0f);

        /// <summary>
        /// Destroying a component does nothing here, since only GameObjects are doomed; Unity
        /// destroys the component.
        /// </summary>
        public static void Destroy(Object obj, float t) => Engine.Doom(obj as GameObject, t);
    }

    public class GameObject : Object
    {
        public string name;
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();
        internal readonly bool live;
        internal bool gone;

        public GameObject(string name) : this(name, true) { }

        internal GameObject(string name, bool live)
        {
            this.name = name;
            this.live = live;
            transform = (Transform)Attach(new Transform());
            if (live) Engine.objects.Add(this);
        }

        public Component AddComponent(Type type)
        {
            var added = Attach((Component)Activator.CreateInstance(type));
            if (live && added is MonoBehaviour behaviour) Engine.Wake(behaviour);
            return added;
        }

        public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

        public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);

        Component Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        internal GameObject Clone(Vector3 position, Quaternion rotation)
        {
            var copy = new GameObject(name);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            copy.transform.localScale = transform.localScale;
            foreach (var original in components.Where(c => !(c is Transform)))
                copy.Attach((Component)Activator.CreateInstance(original.GetType())).CopyFrom(original);
            foreach (var behaviour in copy.components.OfType<MonoBehaviour>()) Engine.Wake(behaviour);
            Engine.Report("created", name, position.ToString());
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

        public Component GetComponent(Type type) => gameObject.GetComponent(type);

        internal virtual void CopyFrom(Component original) { }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);

        public void Rotate(Vector3 eulers) => rotation = rotation * Quaternion.Euler(eulers);
    }

    public class Behaviour : Component
    {
        public bool enabled = true;

        internal override void CopyFrom(Component original) => enabled = ((Behaviour)original).enabled;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        /// <summary>
        /// Returns nothing, where Unity returns a Coroutine.
        /// </summary>
        public void StartCoroutine(IEnumerator routine) => Engine.Run(this, routine);

        public void StartCoroutine_Auto(IEnumerator routine) => Engine.Run(this, routine);

        public static void print(object message) => Engine.Report("print", "", message.ToString());

        internal override void CopyFrom(Component original)
        {
            base.CopyFrom(original);
            foreach (var field in GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                if (!field.IsDefined(typeof(NonSerializedAttribute))) field.SetValue(this, field.GetValue(original));
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public class TextMesh : Component
    {
        public string text = "";
        internal string shown = "";

        internal override void CopyFrom(Component original) => text = ((TextMesh)original).text;
    }

    public class Light : Behaviour
    {
        public float intensity = 1f;
        public Color color = Color.white;

        internal override void CopyFrom(Component original)
        {
            base.CopyFrom(original);
            intensity = ((Light)original).intensity;
            color = ((Light)original).color;
        }
    }

    public class Material : Object
    {
        public Color color = Color.white;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public readonly Material material = new Material();

        internal override void CopyFrom(Component original)
        {
            enabled = ((Renderer)original).enabled;
            material.color = ((Renderer)original).material.color;
        }
    }

    public class Animation : Behaviour
    {
        /// <summary>
        /// Only reports the animation's name and returns nothing; Unity plays the clip and returns
        /// whether it started.
        /// </summary>
        public void Play(string animation) => Engine.Report("animation", gameObject.name, animation);
    }

    /// <summary>A named blank placeholder for a sound.</summary>
    public class AudioClip : Object
    {
        public readonly string name;

        public AudioClip(string name) => this.name = name;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;

        public void Play() => Engine.Report("sound", gameObject.name, clip.name + (loop ? " (loop)" : ""));

        public void PlayOneShot(AudioClip clip) => Engine.Report("sound", gameObject.name, clip.name);

        public void Pause() => Engine.Report("sound", gameObject.name, "paused");

        internal override void CopyFrom(Component original)
        {
            base.CopyFrom(original);
            clip = ((AudioSource)original).clip;
            loop = ((AudioSource)original).loop;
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

        public static Vector3 forward => new Vector3(0f, 0f, 1f);

        public static Vector3 right => new Vector3(1f, 0f, 0f);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        public override string ToString() => FormattableString.Invariant($"({x:0.00}, {y:0.00}, {z:0.00})");
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        public static Quaternion identity => new Quaternion(0f, 0f, 0f, 1f);

        /// <summary>Turns about z, then x, then y, by the given degrees.</summary>
        public static Quaternion Euler(Vector3 degrees)
            => Turn(0f, 1f, 0f, degrees.y) * Turn(1f, 0f, 0f, degrees.x) * Turn(0f, 0f, 1f, degrees.z);

        static Quaternion Turn(float ax, float ay, float az, float degrees)
        {
            var half = degrees * Math.PI / 360.0;
            var sin = (float)Math.Sin(half);
            return new Quaternion(ax * sin, ay * sin, az * sin, (float)Math.Cos(half));
        }

        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
            a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
            a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
            a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
            a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

        public override string ToString() => FormattableString.Invariant($"({x:0.00}, {y:0.00}, {z:0.00}, {w:0.00})");
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color white => new Color(1f, 1f, 1f, 1f);
        public static Color red => new Color(1f, 0f, 0f, 1f);
        public static Color green => new Color(0f, 1f, 0f, 1f);
        public static Color blue => new Color(0f, 0f, 1f, 1f);
        public static Color yellow => new Color(1f, 1f, 0f, 1f);

        public static Color Lerp(Color a, Color b, float t)
        {
            t = Math.Clamp(t, 0f, 1f);
            return new Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t);
        }

        public override string ToString() => FormattableString.Invariant($"RGBA({r:0.00}, {g:0.00}, {b:0.00}, {a:0.00})");
    }

    public static class Mathf
    {
        /// <summary>Goes from 0 up to length and back down as t grows.</summary>
        public static float PingPong(float t, float length)
        {
            var turn = t % (2f * length);
            if (turn < 0f) turn += 2f * length;
            return length - Math.Abs(turn - length);
        }

        public static float Pow(float f, float p) => (float)Math.Pow(f, p);
    }

    public static class Random
    {
        static readonly System.Random source = new System.Random();

        /// <summary>From min up to, not including, max.</summary>
        public static int Range(int min, int max) => max > min ? source.Next(min, max) : min;

        /// <summary>Between the two bounds, given in either order.</summary>
        public static float Range(float min, float max) => min + (float)source.NextDouble() * (max - min);
    }

    public static class Time
    {
        public static float time => (float)Engine.clock;

        public static float deltaTime => Engine.deltaTime;

        public static float timeScale
        {
            get => Engine.timeScale;
            set => Engine.timeScale = value;
        }
    }

    public static class Input
    {
        /// <summary>
        /// Only button 0 is ever down here; Unity also reports buttons 1 and 2.
        /// </summary>
        public static bool GetMouseButtonDown(int button) => button == 0 && Engine.mouseDown;

        /// <summary>Buttons are named "1" to "9" and "backspace".</summary>
        public static bool GetButtonUp(string buttonName) => Engine.keyUp == buttonName;
    }

    /// <summary>
    /// Kept in a small text file, a line a key, so that values survive a restart. The file is
    /// the one that the environment variable PLAYERPREFS_FILE names, else playerprefs.txt in the
    /// user's local application data folder.
    /// </summary>
    public static class PlayerPrefs
    {
        /// <summary>
        /// Unity keeps these in the platform's own store, such as the registry on Windows, not a
        /// file; here the whole file is read again on every call.
        /// </summary>
        static string FilePath => Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "unity-stand-in", "playerprefs.txt");

        static Dictionary<string, string> Read() => File.Exists(FilePath)
            ? File.ReadAllLines(FilePath).Select(line => line.Split('\t', 2)).ToDictionary(pair => pair[0], pair => pair[1])
            : new Dictionary<string, string>();

        public static int GetInt(string key, int defaultValue)
            => Read().TryGetValue(key, out var kept) ? int.Parse(kept, CultureInfo.InvariantCulture) : defaultValue;

        public static void SetInt(string key, int value)
        {
            var all = Read();
            all[key] = value.ToString(CultureInfo.InvariantCulture);
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FilePath)));
            File.WriteAllLines(FilePath, all.Select(pair => pair.Key + "\t" + pair.Value));
        }
    }

    public static class Application
    {
        public static void LoadLevel(string name) => Engine.RequestLevel(name);

        /// <summary>
        /// Only reports the URL; Unity opens it.
        /// </summary>
        public static void OpenURL(string url) => Engine.Report("url opened", "", url);

        public static void Quit()
        {
            Engine.HasQuit = true;
            Engine.Report("quit", "", "");
        }
    }
}
