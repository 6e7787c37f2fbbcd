// Stand-in for the Unity engine (UnityEngine): the built-in components the scripts use. There is no renderer,
// sound device or physics engine: cameras project plainly, sounds only keep what they play, animations keep time,
// colliders touch when their bounds overlap.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        /// <summary>
        /// Unlike Unity, which gives null when no enabled camera is tagged MainCamera, this falls
        /// back to the first other enabled camera it finds.
        /// </summary>
        public static Camera main
        {
            get
            {
                Camera any = null;
                foreach (GameObject go in Engine.SceneObjects())
                {
                    if (!go.activeInHierarchy) continue;
                    Camera c = go.GetComponent<Camera>();
                    if (c == null || !c.enabled) continue;
                    if (go.CompareTag("MainCamera")) return c;
                    if (any == null) any = c;
                }
                return any;
            }
        }

        public float fieldOfView { get; set; } = 60f;
        public float orthographicSize { get; set; } = 5f;
        public int cullingMask { get; set; } = -1;

        // Plain projection: world x/y map to screen x/y around the camera's position.
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 p = position - transform.position;
            return new Vector3(p.x + Screen.width / 2f, p.y + Screen.height / 2f, p.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return new Vector3(position.x - Screen.width / 2f, position.y - Screen.height / 2f, position.z) + transform.position;
        }

        public Ray ScreenPointToRay(Vector3 position) { return new Ray(ScreenToWorldPoint(position), transform.forward); }
    }

    public class AnimationClip : Object
    {
        readonly List<AnimationEvent> added = new List<AnimationEvent>();
        public AnimationEvent[] events { get { return added.ToArray(); } }
        public float length { get; set; } = 1f;
        public void AddEvent(AnimationEvent e) { added.Add(e); }
    }

    public class AnimationEvent
    {
        public string functionName { get; set; }
        public float time { get; set; }
    }

    public class AnimationState
    {
        public string name { get; set; }
        public float length { get; set; } = 1f;
        public float speed { get; set; } = 1f;
        public float time { get; set; }
    }

    // Plays named clips in simulated time and sends each clip's events to the object, as Unity does.
    public class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationClip> clips = new Dictionary<string, AnimationClip>();
        string playing;
        float endsAt;

        public AnimationClip GetClip(string name)
        {
            if (!clips.TryGetValue(name, out AnimationClip clip)) clips[name] = clip = new AnimationClip { name = name };
            return clip;
        }

        /// <summary>
        /// This gives a new state on each call, so setting its speed or time changes nothing. Unity
        /// keeps one state per clip and gives null for a name without a clip.
        /// </summary>
        public AnimationState this[string name] { get { return new AnimationState { name = name, length = GetClip(name).length }; } }

        public bool isPlaying { get { return playing != null && Time.time < endsAt; } }

        public bool IsPlaying(string name) { return playing == name && Time.time < endsAt; }

        public bool Play() { return playing != null && Play(playing); }

        /// <summary>
        /// Any name plays and returns true, with an empty one-second clip made for it on demand.
        /// Unity returns false when there is no such clip.
        /// </summary>
        public bool Play(string animation)
        {
            AnimationClip clip = GetClip(animation);
            playing = animation;
            endsAt = Time.time + clip.length;
            GameObject target = gameObject;
            foreach (AnimationEvent e in clip.events)
            {
                string fn = e.functionName;
                Engine.After(e.time, () => { if (target && playing == animation) target.SendMessage(fn, null, SendMessageOptions.DontRequireReceiver); });
            }
            return true;
        }

        public AnimationState PlayQueued(string animation)
        {
            float start = isPlaying ? endsAt - Time.time : 0f;
            Engine.After(start, () => { if (this) Play(animation); });
            return this[animation];
        }

        /// <summary>
        /// There is no blending here: the clip starts at once, where Unity fades over 0.3 seconds
        /// by default.
        /// </summary>
        public void CrossFade(string animation) { Play(animation); }

        public void Stop() { playing = null; }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public bool loop { get; set; }
        public bool mute { get; set; }
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        /// <summary>
        /// This stays true after a non-looping clip would have ended, until Stop or Pause. In Unity
        /// it turns false when such a clip finishes.
        /// </summary>
        public bool isPlaying { get; private set; }
        public readonly List<string> played = new List<string>();

        public void Play() { isPlaying = clip != null; if (clip != null) played.Add(clip.name); }
        public void PlayOneShot(AudioClip c) { if (c != null) played.Add(c.name); }
        public void Stop() { isPlaying = false; }
        public void Pause() { isPlaying = false; }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }
        /// <summary>
        /// Every collider that is not a box is treated as a box centred on its object and sized by
        /// its scale, whatever its real shape.
        /// </summary>
        public virtual Bounds bounds { get { return new Bounds(transform.position, transform.lossyScale); } }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;
        public override Bounds bounds { get { return new Bounds(transform.TransformPoint(center), Vector3.Scale(size, transform.lossyScale)); } }
    }

    public class MeshCollider : Collider { }
    public class CapsuleCollider : Collider { }

    public class Collider2D : Behaviour
    {
        public Bounds bounds { get { return new Bounds(transform.position, transform.lossyScale); } }
    }

    public class BoxCollider2D : Collider2D { }

    public class Collision
    {
        public Collision(Collider other) { collider = other; }
        public Collider collider { get; private set; }
        public GameObject gameObject { get { return collider.gameObject; } }
        public Transform transform { get { return collider.transform; } }
    }

    public enum RigidbodyConstraints
    {
        None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8,
        FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64
    }

    public class Rigidbody : Component
    {
        public RigidbodyConstraints constraints { get; set; }
        public bool isKinematic { get; set; }
        public bool useGravity { get; set; } = true;
        public Vector3 velocity { get; set; }
    }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
        public Material material { get; set; } = new Material();
        /// <summary>
        /// Both names share one material object here. In Unity, reading material gives the renderer
        /// its own copy of the shared one.
        /// </summary>
        public Material sharedMaterial { get { return material; } set { material = value; } }
        public Material[] materials { get; set; } = new Material[] { new Material() };
    }

    public class MeshRenderer : Renderer { }
    public class SkinnedMeshRenderer : Renderer { }

    public class TextMesh : Component
    {
        public string text { get; set; }
        public Color color { get; set; } = Color.white;
    }

    public struct RaycastHit
    {
        public Collider collider { get; set; }
        public Vector3 point { get; set; }
        /// <summary>
        /// This is always the collider's own transform. Unity gives the transform of the attached
        /// Rigidbody when there is one.
        /// </summary>
        public Transform transform { get { return collider == null ? null : collider.transform; } }
    }

    // Contacts by overlapping bounds (no forces): each frame, pairs of enabled colliders on active objects, one of them
    // with a Rigidbody, get OnTriggerEnter/Exit when either is a trigger, else OnCollisionEnter/Stay/Exit, on both
    // objects' scripts. Rays hit the nearest such bounds they enter; by default not layer 2 (Ignore Raycast).
    public static class Physics
    {
        const int DefaultRaycastLayers = ~(1 << 2);
        static readonly HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)>();

        static Physics() { Engine.Resetting += () => contacts.Clear(); }

        static List<Collider> Colliders()
        {
            var list = new List<Collider>();
            foreach (GameObject go in Engine.SceneObjects())
                if (go.activeInHierarchy) foreach (Collider c in go.GetComponents<Collider>()) if (c.enabled) list.Add(c);
            return list;
        }

        public static bool Raycast(Ray ray, out RaycastHit hitInfo) { return Raycast(ray.origin, ray.direction, out hitInfo, float.MaxValue, DefaultRaycastLayers); }

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = new RaycastHit();
            float nearest = maxDistance;
            foreach (Collider c in Colliders())
            {
                if ((layerMask & (1 << c.gameObject.layer)) == 0) continue;
                Bounds b = c.bounds;
                float[] o = { origin.x, origin.y, origin.z }, d = { direction.x, direction.y, direction.z };
                float[] min = { b.min.x, b.min.y, b.min.z }, max = { b.max.x, b.max.y, b.max.z };
                float enter = 0f, exit = float.MaxValue;
                for (int i = 0; i < 3; i++)
                {
                    if (Mathf.Abs(d[i]) < 1e-6f) { if (o[i] < min[i] || o[i] > max[i]) { enter = float.MaxValue; break; } continue; }
                    float t1 = (min[i] - o[i]) / d[i], t2 = (max[i] - o[i]) / d[i];
                    enter = Mathf.Max(enter, Mathf.Min(t1, t2));
                    exit = Mathf.Min(exit, Mathf.Max(t1, t2));
                }
                // a ray starting inside a collider does not hit it
                if (enter > exit || enter <= 0f || enter > nearest) continue;
                nearest = enter;
                hitInfo = new RaycastHit { collider = c, point = origin + direction * enter };
            }
            return hitInfo.collider != null;
        }

        // The frame loop's physics step.
        internal static void Simulate()
        {
            List<Collider> all = Colliders();
            var now = new HashSet<(Collider, Collider)>();
            foreach (Collider a in all)
            {
                Rigidbody body = a.GetComponentInParent<Rigidbody>();
                if (body == null) continue;
                foreach (Collider b in all)
                {
                    if (b == a || b.GetComponentInParent<Rigidbody>() == body) continue;
                    if (now.Contains((b, a)) || !a.bounds.Intersects(b.bounds)) continue;
                    now.Add((a, b));
                    bool trigger = a.isTrigger || b.isTrigger;
                    bool stays = contacts.Contains((a, b)) || contacts.Contains((b, a));
                    if (trigger && stays) continue;
                    Send(a, b, trigger ? "OnTriggerEnter" : stays ? "OnCollisionStay" : "OnCollisionEnter");
                }
            }
            foreach ((Collider a, Collider b) in contacts)
            {
                if (now.Contains((a, b)) || now.Contains((b, a)) || !a || !b || !a.enabled || !b.enabled) continue;
                if (!a.gameObject.activeInHierarchy || !b.gameObject.activeInHierarchy) continue;
                Send(a, b, a.isTrigger || b.isTrigger ? "OnTriggerExit" : "OnCollisionExit");
            }
            contacts.Clear();
            contacts.UnionWith(now);
        }

        static void Send(Collider a, Collider b, string message)
        {
            bool collision = message.StartsWith("OnCollision");
            a.gameObject.SendMessage(message, collision ? (object)new Collision(b) : b, SendMessageOptions.DontRequireReceiver);
            if (b && b.gameObject.activeInHierarchy)
                b.gameObject.SendMessage(message, collision ? (object)new Collision(a) : a, SendMessageOptions.DontRequireReceiver);
        }
    }
}
