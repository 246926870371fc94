// Stand-in for the Unity engine (UnityEngine): plain box physics. Each BoxCollider is an axis-aligned
// box at its object's world position and scale; velocities follow how far an object moved last frame.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool isTrigger;
    }

    public class BoxCollider : Collider
    {
        public Vector3 size = Vector3.one;

        internal Vector3 Half
        {
            get { var s = Vector3.Scale(size, transform.lossyScale) / 2; return new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)); }
        }
    }

    public class Collision
    {
        public Collider collider;
        public Transform transform { get { return collider.transform; } }
    }

    /// <summary>What Rigidbody and CharacterController share here: the velocity of last frame's move.</summary>
    public class Body : Component
    {
        internal Vector3 last;
        internal bool moved;
        /// <summary>
        /// Only measured by Track and not settable from outside, with no gravity or forces; setting
        /// Unity's Rigidbody.velocity moves the body.
        /// </summary>
        public Vector3 velocity { get; internal set; }

        internal void Track()
        {
            var now = transform.position;
            velocity = moved && Time.deltaTime > 0 ? (now - last) / Time.deltaTime : Vector3.zero;
            last = now;
            moved = true;
        }

        internal override void Reset(GameObject owner) { base.Reset(owner); moved = false; }
    }

    public class Rigidbody : Body { }

    public class CharacterController : Body
    {
        /// <summary>
        /// Moves straight through other colliders; Unity's CharacterController.Move stops at them.
        /// </summary>
        public void Move(Vector3 motion) { transform.position += motion; }
    }

    public static class Physics
    {
        static HashSet<(BoxCollider, BoxCollider)> touching = new HashSet<(BoxCollider, BoxCollider)>();

        static BoxCollider[] Boxes()
        {
            return Engine.Live().SelectMany(go => go.components.OfType<BoxCollider>()).ToArray();
        }

        static bool Overlap(BoxCollider a, BoxCollider b)
        {
            Vector3 d = a.transform.position - b.transform.position, ha = a.Half, hb = b.Half;
            return Math.Abs(d.x) < ha.x + hb.x && Math.Abs(d.y) < ha.y + hb.y && Math.Abs(d.z) < ha.z + hb.z;
        }

        static void Send(Collider to, string message, object other)
        {
            foreach (var c in to.gameObject.components.ToArray())
                if (c is MonoBehaviour b && !to.destroyed && to.gameObject.activeInHierarchy) b.Call(message, other);
        }

        /// <summary>Trigger and collision messages for every overlapping pair, then the velocities.</summary>
        internal static void Step()
        {
            var boxes = Boxes();
            var now = new HashSet<(BoxCollider, BoxCollider)>();
            for (int i = 0; i < boxes.Length; i++)
                for (int j = i + 1; j < boxes.Length; j++)
                {
                    BoxCollider a = boxes[i], b = boxes[j];
                    if (a.transform.root == b.transform.root || a.destroyed || b.destroyed || !Overlap(a, b)) continue;
                    // Solid pairs get OnCollisionStay every frame, with no Rigidbody needed and no
                    // Enter or Exit; Unity sends those and needs a Rigidbody.
                    if (!a.isTrigger && !b.isTrigger)
                    {
                        Send(a, "OnCollisionStay", new Collision { collider = b });
                        Send(b, "OnCollisionStay", new Collision { collider = a });
                        continue;
                    }
                    now.Add((a, b));
                    var message = touching.Contains((a, b)) ? "OnTriggerStay" : "OnTriggerEnter";
                    Send(a, message, b);
                    Send(b, message, a);
                }
            foreach (var (a, b) in touching)
                if (!now.Contains((a, b)) && boxes.Contains(a) && boxes.Contains(b) && !a.destroyed && !b.destroyed)
                {
                    Send(a, "OnTriggerExit", b);
                    Send(b, "OnTriggerExit", a);
                }
            touching = now;
            foreach (var go in Engine.Live())
                foreach (var body in go.components.OfType<Body>()) body.Track();
        }

        internal static void Clear() { touching.Clear(); }

        public static bool Raycast(Ray ray, out RaycastHit hit)
        {
            hit = default(RaycastHit);
            float nearest = float.MaxValue;
            foreach (var box in Boxes())
            {
                Vector3 min = box.transform.position - box.Half, max = box.transform.position + box.Half;
                // With near starting at 0, a ray that begins inside a box hits it at its origin;
                // Unity's Raycast ignores a collider the ray starts inside.
                float near = 0, far = float.MaxValue;
                bool missed = false;
                for (int axis = 0; axis < 3 && !missed; axis++)
                {
                    float o = Pick(ray.origin, axis), d = Pick(ray.direction, axis), lo = Pick(min, axis), hi = Pick(max, axis);
                    if (Math.Abs(d) < 1e-7f) { missed = o < lo || o > hi; continue; }
                    float t1 = (lo - o) / d, t2 = (hi - o) / d;
                    near = Math.Max(near, Math.Min(t1, t2));
                    far = Math.Min(far, Math.Max(t1, t2));
                    missed = near > far;
                }
                if (!missed && near < nearest)
                {
                    nearest = near;
                    hit = new RaycastHit { point = ray.origin + ray.direction * near };
                }
            }
            return nearest < float.MaxValue;
        }

        static float Pick(Vector3 v, int axis) { return axis == 0 ? v.x : axis == 1 ? v.y : v.z; }
    }

    public class Camera : Behaviour
    {
        /// <summary>The active camera tagged MainCamera.</summary>
        public static Camera main
        {
            get { return Engine.Live().Where(go => go.tag == "MainCamera").Select(go => go.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled); }
        }

        /// <summary>Shoots along the camera's forward from the point under the pixel, one unit a pixel from the screen centre.</summary>
        public Ray ScreenPointToRay(Vector3 pixel)
        {
            var r = transform.rotation;
            var origin = transform.position + r * new Vector3(pixel.x - Screen.width / 2f, pixel.y - Screen.height / 2f, 0);
            return new Ray(origin, r * Vector3.forward);
        }
    }
}
