// Stands in for the Unity engine: the part of its player loop that the scripts rely on. The host
// registers the scenes in build order, each with a builder, and steps frames: Start, Update, an
// overlap-only physics step (no blocking, no gravity), the frame's destroys, then a requested load.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

    public static class Engine {

        public static readonly List<GameObject> objects = new List<GameObject>();

        // Axis values by name, held until the host changes them.
        public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        // Set by Application.Quit, for the host to read.
        public static bool quit;

        internal static readonly List<GameObject> destroyed = new List<GameObject>();
        internal static HashSet<string> buttonsDown = new HashSet<string>();
        internal static int active;
        static HashSet<string> pressed = new HashSet<string>();
        static readonly HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
        static (string name, Action build)[] scenes = { };
        static int? pending;

        public static string SceneName => scenes[active].name;

        // Registers the scenes in build order and loads the first.
        public static void Boot(params (string name, Action build)[] buildOrder) {
            scenes = buildOrder;
            quit = false;
            axes.Clear();
            pressed.Clear();
            Open(0);
        }

        // Takes an object out of the scene, to serve as a prefab.
        public static GameObject Prefab(GameObject go) {
            objects.Remove(go);
            return go;
        }

        // GetButtonDown is true for this button in the next frame alone.
        public static void Press(string button) => pressed.Add(button);

        // One frame; events (a click, a hover) run between Start and Update, as Unity's event system's do.
        public static void Step(float deltaTime, Action events = null) {
            Time.deltaTime = deltaTime;
            (buttonsDown, pressed) = (pressed, new HashSet<string>());
            var behaviours = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
            foreach (var behaviour in behaviours.Where(b => !b.started)) {
                behaviour.started = true;
                Send(behaviour, "Start");
            }
            events?.Invoke();
            foreach (var behaviour in behaviours) Send(behaviour, "Update");
            Physics(deltaTime);
            foreach (var go in destroyed) {
                objects.Remove(go);
                touching.RemoveWhere(pair => pair.Item1.gameObject == go || pair.Item2.gameObject == go);
            }
            destroyed.Clear();
            if (pending is int index) Open(index);
        }

        internal static int IndexOf(string sceneName) => Array.FindIndex(scenes, s => s.name == sceneName);

        internal static void Load(int index) {
            if (index >= 0 && index < scenes.Length) pending = index;
        }

        internal static IEnumerable<Collider2D> Touching(Collider2D collider) =>
            touching.Where(p => p.Item1 == collider || p.Item2 == collider).Select(p => p.Item1 == collider ? p.Item2 : p.Item1);

        static void Open(int index) {
            objects.Clear();
            destroyed.Clear();
            touching.Clear();
            pending = null;
            active = index;
            scenes[index].build();
        }

        static void Physics(float deltaTime) {
            foreach (var body in objects.SelectMany(o => o.components).OfType<Rigidbody2D>())
                body.transform.position += (Vector3)(body.velocity * deltaTime);
            var colliders = objects.SelectMany(o => o.components).OfType<Collider2D>().ToList();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++) {
                    Collider2D a = colliders[i], b = colliders[j];
                    if (a.GetComponent<Rigidbody2D>() == null && b.GetComponent<Rigidbody2D>() == null) continue;
                    bool now = Overlap(a, b);
                    if (now ? !touching.Add((a, b)) : !touching.Remove((a, b))) continue;
                    bool trigger = a.isTrigger || b.isTrigger;
                    if (trigger) {
                        string message = now ? "OnTriggerEnter2D" : "OnTriggerExit2D";
                        SendAll(a.gameObject, message, b);
                        SendAll(b.gameObject, message, a);
                    } else if (now) {
                        SendAll(a.gameObject, "OnCollisionEnter2D", new Collision2D { collider = b });
                        SendAll(b.gameObject, "OnCollisionEnter2D", new Collision2D { collider = a });
                    }
                }
        }

        static bool Overlap(Collider2D a, Collider2D b) {
            Vector3 p = a.transform.position, q = b.transform.position;
            return Math.Abs(p.x - q.x) < (a.size.x + b.size.x) / 2 && Math.Abs(p.y - q.y) < (a.size.y + b.size.y) / 2;
        }

        static void SendAll(GameObject go, string message, object argument) {
            foreach (var behaviour in go.components.OfType<MonoBehaviour>().ToList()) Send(behaviour, message, argument);
        }

        // Messages are the scripts' own methods, found by name.
        static void Send(MonoBehaviour behaviour, string message, object argument = null) {
            var method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : new[] { argument }, null);
        }
    }
}
