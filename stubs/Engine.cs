// Stand-in for the Unity engine's player loop, with a small host API of its own: register levels
// by name and load them, run frames on simulated time, press and release the mouse and keys, and
// hear of what happens (a text changed, a sound or an animation played, a URL opened, a level
// loaded, an object created, a message printed, quit).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace UnityStandIn
{
    /// <summary>One thing that the player would see or hear.</summary>
    public readonly record struct Happening(string Kind, string Subject, string Detail)
    {
        public override string ToString()
            => Kind + (Subject.Length > 0 ? " " + Subject : "") + (Detail.Length > 0 ? ": " + Detail : "");
    }

    public static class Engine
    {
        /// <summary>Seconds of simulated time a frame, before timeScale.</summary>
        public const float FrameStep = 0.02f;

        public static event Action<Happening> Happened;

        public static bool HasQuit { get; internal set; }

        public static string Level { get; private set; }

        /// <summary>The objects of the level now, in creation order.</summary>
        public static IReadOnlyList<GameObject> Objects => objects;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static double clock;
        internal static float deltaTime;
        internal static float timeScale = 1f;
        internal static bool mouseDown;
        internal static string keyUp;

        static readonly Dictionary<string, Action> levels = new Dictionary<string, Action>();
        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly Dictionary<GameObject, double> doomed = new Dictionary<GameObject, double>();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        static GameObject releasedOver;
        static string nextLevel;

        sealed class Routine
        {
            public MonoBehaviour Owner;
            public IEnumerator Body;
            public double ResumeAt;
        }

        public static void RegisterLevel(string name, Action build) => levels[name] = build;

        /// <summary>A prefab: an object that is never in a level itself, only copied by Instantiate.</summary>
        public static GameObject Template(string name) => new GameObject(name, false);

        public static GameObject Find(string name) => objects.Find(o => o.name == name);

        /// <summary>Clears the level, the clock, timeScale and input, and forgets who listens.</summary>
        public static void Reset()
        {
            Clear();
            Level = nextLevel = keyUp = null;
            releasedOver = null;
            mouseDown = HasQuit = false;
            clock = deltaTime = 0f;
            timeScale = 1f;
            Happened = null;
        }

        /// <summary>Destroys every object and builds the named level at once.</summary>
        public static void LoadLevel(string name)
        {
            if (!levels.TryGetValue(name, out var build)) throw new ArgumentException("no level named " + name);
            Clear();
            Level = name;
            Report("level loaded", "", name);
            build();
        }

        /// <summary>Presses the mouse for a frame, then releases it over the object (or over nothing) in the next.</summary>
        public static void Click(GameObject over)
        {
            mouseDown = true;
            Step();
            mouseDown = false;
            releasedOver = over;
            Step();
            releasedOver = null;
        }

        /// <summary>Presses key "1" to "9" or "backspace" for a frame, then releases it in the next.</summary>
        public static void Key(string key)
        {
            if (key != "backspace" && !(key.Length == 1 && key[0] >= '1' && key[0] <= '9'))
                throw new ArgumentException("no key " + key + ": the keys are 1 to 9 and backspace");
            Step();
            keyUp = key;
            Step();
            keyUp = null;
        }

        /// <summary>Runs frames for the given seconds of simulated time, or until the game quits.</summary>
        public static void Wait(float seconds)
        {
            for (var frames = (int)Math.Round(seconds / FrameStep); frames > 0 && !HasQuit; frames--) Step();
        }

        /// <summary>
        /// One frame: time moves on; pending Main and Start run; OnMouseUp on the object the mouse
        /// is released over; Update in creation order; coroutines that are due; then, at the end of
        /// the frame, destruction, changed texts and a requested level.
        /// </summary>
        public static void Step()
        {
            deltaTime = FrameStep * timeScale;
            clock += deltaTime;
            while (behaviours.Find(b => !b.started) is MonoBehaviour fresh)
            {
                fresh.started = true;
                Send(fresh, "Main");
                Send(fresh, "Start");
            }
            if (releasedOver != null && !releasedOver.gone)
                foreach (var behaviour in releasedOver.components.OfType<MonoBehaviour>().ToList()) Send(behaviour, "OnMouseUp");
            foreach (var behaviour in behaviours.ToList())
                if (behaviour.started && behaviour.enabled) Send(behaviour, "Update");
            foreach (var routine in routines.ToList())
                if (clock >= routine.ResumeAt - 1e-6) Advance(routine);
            foreach (var text in objects.SelectMany(o => o.components).OfType<TextMesh>().Where(t => t.text != t.shown))
            {
                text.shown = text.text;
                Report("text", text.gameObject.name, "\"" + text.text + "\"");
            }
            foreach (var due in doomed.Where(d => clock >= d.Value - 1e-6).Select(d => d.Key).ToList()) Remove(due);
            if (nextLevel != null)
            {
                var name = nextLevel;
                nextLevel = null;
                LoadLevel(name);
            }
        }

        internal static void Report(string kind, string subject, string detail)
            => Happened?.Invoke(new Happening(kind, subject, detail));

        internal static void RequestLevel(string name)
        {
            if (!levels.ContainsKey(name)) throw new ArgumentException("no level named " + name);
            nextLevel = name;
        }

        internal static void Wake(MonoBehaviour behaviour)
        {
            behaviours.Add(behaviour);
            Send(behaviour, "Awake");
        }

        /// <summary>Destroys the object at the end of the frame that is t seconds on; the earliest call wins.</summary>
        internal static void Doom(GameObject target, float t)
        {
            if (target == null || !target.live || target.gone) return;
            var at = clock + t;
            if (!doomed.TryGetValue(target, out var earlier) || at < earlier) doomed[target] = at;
        }

        /// <summary>Runs the routine at once up to its first yield.</summary>
        internal static void Run(MonoBehaviour owner, IEnumerator body)
        {
            var routine = new Routine { Owner = owner, Body = body };
            routines.Add(routine);
            Advance(routine);
        }

        static void Advance(Routine routine)
        {
            if (!routine.Body.MoveNext()) routines.Remove(routine);
            else routine.ResumeAt = clock + ((routine.Body.Current as WaitForSeconds)?.seconds ?? 0f);
        }

        static void Send(MonoBehaviour behaviour, string message)
        {
            var key = (behaviour.GetType(), message);
            if (!messages.TryGetValue(key, out var method))
                messages[key] = method = key.Item1.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            if (method?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, null, null) is IEnumerator routine)
                Run(behaviour, routine);
        }

        static void Remove(GameObject target)
        {
            target.gone = true;
            objects.Remove(target);
            behaviours.RemoveAll(b => b.gameObject == target);
            routines.RemoveAll(r => r.Owner.gameObject == target);
            doomed.Remove(target);
        }

        static void Clear()
        {
            foreach (var target in objects) target.gone = true;
            objects.Clear();
            behaviours.Clear();
            routines.Clear();
            doomed.Clear();
        }
    }
}
