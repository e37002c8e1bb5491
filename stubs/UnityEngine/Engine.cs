// A stand-in for the Unity engine, not Unity: the frame loop of the player, time, keys, saved prefs and scenes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Time
    {
        public static float time;
        /// <summary>
        /// Fixed at 1/60 here; in Unity it is the measured length of the last frame.
        /// </summary>
        public static float deltaTime = 1 / 60f;
    }

    public static class Input
    {
        static HashSet<string> held = new HashSet<string>(), heldBefore = new HashSet<string>();

        // Stand-in's: the keys held from now on, by name (up, down, left, right, space, escape)
        public static void SetKeys(params string[] keys) => held = new HashSet<string>(keys);

        internal static void EndFrame() => heldBefore = held;

        static float Key(string key) => held.Contains(key) ? 1 : 0;

        /// <summary>
        /// Keys give exactly -1, 0 or 1 at once, and an unknown axis gives 0. Unity's keyboard axes
        /// ramp, and an unknown axis throws.
        /// </summary>
        public static float GetAxis(string axisName) => axisName switch
        {
            "Vertical" => Key("up") - Key("down"),
            "Horizontal" => Key("right") - Key("left"),
            "Cancel" => Key("escape"),
            _ => 0
        };

        public static bool GetButtonDown(string buttonName) => held.Contains(buttonName) && !heldBefore.Contains(buttonName);

        public static bool GetKeyDown(KeyCode key) => GetButtonDown(key.ToString().ToLower());
    }

    public static class PlayerPrefs
    {
        // Stand-in's: the file the prefs are kept in, so they outlive the program
        public static string path;

        static Dictionary<string, int> Load() => File.Exists(path)
            ? File.ReadAllLines(path).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]))
            : new Dictionary<string, int>();

        public static int GetInt(string key) => Load().GetValueOrDefault(key);

        public static void SetInt(string key, int value)
        {
            Dictionary<string, int> prefs = Load();
            prefs[key] = value;
            File.WriteAllLines(path, prefs.Select(pair => pair.Key + "=" + pair.Value));
        }
    }

    // Stand-in's: what the Unity player does each frame
    public static class Engine
    {
        internal static List<GameObject> scene = new List<GameObject>();
        static HashSet<(Collider2D, Collider2D)> contacts = new HashSet<(Collider2D, Collider2D)>();

        static IEnumerable<MonoBehaviour> Behaviours() => GameObject.Active.SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(b => b.enabled);

        // Stand-in's: runs one frame
        public static void Step()
        {
            // a scene asked for during the last frame is built at its end, before this one
            if (SceneManager.loading != null)
            {
                scene.Clear();
                contacts.Clear();
                Action build = SceneManager.scenes[SceneManager.loading];
                SceneManager.loading = null;
                build();
            }

            // every pending Start before any Update, and again for what a Start made
            List<MonoBehaviour> starting;
            while ((starting = Behaviours().Where(b => !b.started).ToList()).Count > 0)
            {
                foreach (MonoBehaviour behaviour in starting)
                {
                    behaviour.started = true;
                    behaviour.Send("Start");
                }
            }

            Physics();
            foreach (MonoBehaviour behaviour in Behaviours().Where(b => b.started).ToList())
            {
                behaviour.Send("Update");
            }

            scene.RemoveAll(g => g.destroyTime <= Time.time);
            Input.EndFrame();
            Time.time += Time.deltaTime;
        }

        static void Physics()
        {
            foreach (Rigidbody2D body in GameObject.Active.Select(g => g.GetComponent<Rigidbody2D>()).Where(b => b != null))
            {
                ConstantForce2D force = body.GetComponent<ConstantForce2D>();
                if (force != null)
                {
                    body.velocity += body.transform.rotation * force.relativeForce * (Time.deltaTime / body.mass);
                }
                body.velocity *= 1 - body.drag * Time.deltaTime;
                body.transform.position += body.velocity * Time.deltaTime;
            }

            // OnTriggerEnter2D to both objects when two enabled colliders start to overlap
            List<Collider2D> colliders = GameObject.Active.SelectMany(g => g.components.OfType<Collider2D>()).Where(c => c.enabled).ToList();
            HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider2D a = colliders[i], b = colliders[j];
                    Vector3 apart = a.transform.position - b.transform.position;
                    Vector2 sizeA = a.bounds.size, sizeB = b.bounds.size;
                    if (a.gameObject == b.gameObject
                        || Math.Abs(apart.x) * 2 >= sizeA.x + sizeB.x
                        || Math.Abs(apart.y) * 2 >= sizeA.y + sizeB.y)
                    {
                        continue;
                    }
                    touching.Add((a, b));
                    if (!contacts.Contains((a, b)))
                    {
                        a.gameObject.components.OfType<MonoBehaviour>().ToList().ForEach(s => s.Send("OnTriggerEnter2D", b));
                        b.gameObject.components.OfType<MonoBehaviour>().ToList().ForEach(s => s.Send("OnTriggerEnter2D", a));
                    }
                }
            }
            contacts = touching;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        internal static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        internal static string loading;

        // Stand-in's: the host's builder of what a scene holds
        public static void Register(string sceneName, Action build) => scenes[sceneName] = build;

        // The scene is built anew at the end of the frame; Time, PlayerPrefs and static fields are kept
        public static void LoadScene(string sceneName) => loading = sceneName;
    }
}
