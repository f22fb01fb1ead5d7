// Stand-in for the Unity engine: not Unity, and not Unity's API. The small host class that runs the frames:
// the host program gives it the scene builder, then runs frames or seconds, clicks and presses Escape.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Host
    {
        // One frame is a fixed step of game time.
        public const int FramesPerSecond = 50;
        public const float FrameTime = 1f / FramesPerSecond;

        // Makes scene i; called when a level is opened or loaded.
        public static Action<int> SceneBuilder;

        public static bool HasQuit { get; internal set; }

        internal class Routine
        {
            public IEnumerator steps;
            public double due;
        }

        internal class Repeat
        {
            public MonoBehaviour owner;
            public string method;
            public double next;
            public float rate;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> fresh = new List<MonoBehaviour>();
        internal static readonly List<Repeat> repeats = new List<Repeat>();
        static readonly List<Routine> routines = new List<Routine>();
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
        static long frame;
        static Vector3? press;
        internal static bool escape;
        internal static int? load;

        internal static double Now { get { return (double)frame / FramesPerSecond; } }

        static bool Due(double time)
        {
            return time <= Now + 1e-5;
        }

        // Opens scene i afresh, as the player or the editor does.
        public static void Open(int level)
        {
            HasQuit = false;
            escape = false;
            press = null;
            Load(level);
        }

        static void Load(int level)
        {
            load = null;
            objects.Clear();
            fresh.Clear();
            repeats.Clear();
            routines.Clear();
            touching.Clear();
            Application.loadedLevel = level;
            SceneBuilder(level);
        }

        internal static List<MonoBehaviour> Scripts()
        {
            return objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
        }

        static void Send(GameObject target, string message, params object[] args)
        {
            foreach (var script in target.components.OfType<MonoBehaviour>().ToList())
            {
                script.Send(message, args);
            }
        }

        public static void Frame()
        {
            frame++;
            var starting = fresh.ToList();
            fresh.Clear();
            // This stub sends Awake in the first frame after a script is added, just before Start.
            // Unity instead calls Awake as soon as AddComponent adds the script to an active
            // object.
            starting.ForEach(s => s.Send("Awake"));
            starting.ForEach(s => s.Send("Start"));
            Triggers();
            if (press != null)
            {
                MouseDown(press.Value);
                press = null;
            }
            Scripts().ForEach(s => s.Send("Update"));
            foreach (var routine in routines.Where(r => Due(r.due)).ToList())
            {
                if (routines.Contains(routine))
                {
                    Step(routine);
                }
            }
            foreach (var repeat in repeats.Where(r => Due(r.next)).ToList())
            {
                if (repeats.Contains(repeat))
                {
                    repeat.next += repeat.rate;
                    repeat.owner.Send(repeat.method);
                }
            }
            escape = false;
            if (load != null)
            {
                Load(load.Value);
            }
        }

        public static void Wait(float seconds)
        {
            for (int n = (int)Math.Round(seconds / FrameTime); n > 0 && !HasQuit; n--)
            {
                Frame();
            }
        }

        // A mouse press at a screen point, then one frame.
        public static void Click(float x, float y)
        {
            Input.mousePosition = new Vector3(x, y, 0);
            press = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            Frame();
        }

        // Escape, then one frame.
        public static void Escape()
        {
            escape = true;
            Frame();
        }

        internal static void StartCoroutine(IEnumerator steps)
        {
            var routine = new Routine { steps = steps };
            routines.Add(routine);
            Step(routine);
        }

        static void Step(Routine routine)
        {
            if (!routine.steps.MoveNext())
            {
                routines.Remove(routine);
                return;
            }
            var wait = routine.steps.Current as WaitForSeconds;
            routine.due = Now + (wait != null ? wait.seconds : FrameTime / 2);
        }

        static List<Collider2D> Colliders()
        {
            return objects.SelectMany(o => o.components).OfType<Collider2D>().Where(c => c.enabled).ToList();
        }

        // Two enabled colliders on different objects touch when their boxes overlap.
        static void Triggers()
        {
            // Any two overlapping enabled colliders count here, and OnTriggerExit2D is never sent.
            // Unity sends trigger messages only when a collider is set as a trigger and a
            // Rigidbody2D is involved, and it sends OnTriggerExit2D when contact ends.
            var colliders = Colliders();
            var now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider2D a = colliders[i], b = colliders[j];
                    Vector3 p = a.transform.position, q = b.transform.position;
                    if (a.gameObject != b.gameObject
                        && Math.Abs(p.x - q.x) < a.half.x + b.half.x
                        && Math.Abs(p.y - q.y) < a.half.y + b.half.y)
                    {
                        now.Add((a, b));
                    }
                }
            }
            foreach (var (a, b) in now)
            {
                if (!touching.Contains((a, b)))
                {
                    Send(a.gameObject, "OnTriggerEnter2D", b);
                    Send(b.gameObject, "OnTriggerEnter2D", a);
                }
                Send(a.gameObject, "OnTriggerStay2D", b);
                Send(b.gameObject, "OnTriggerStay2D", a);
            }
            touching = now;
        }

        // OnMouseDown goes to the object whose enabled collider under the point is nearest the camera.
        static void MouseDown(Vector3 point)
        {
            var hit = Colliders()
                .Where(c => Math.Abs(point.x - c.transform.position.x) <= c.half.x
                    && Math.Abs(point.y - c.transform.position.y) <= c.half.y)
                .OrderBy(c => c.transform.position.z)
                .FirstOrDefault();
            if (hit != null)
            {
                Send(hit.gameObject, "OnMouseDown");
            }
        }
    }
}
