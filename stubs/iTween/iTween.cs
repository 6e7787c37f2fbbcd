// Stand-in for iTween: each call adds an iTween component to its object that runs the tween in Update.
using System;
using System.Collections;
using UnityEngine;

// Keys (any case): position, path, rotation, scale, x, y, z, time, speed, delay, looptype, oncomplete,
// oncompletetarget, oncompleteparams. Every ease runs linearly; moves and rotations are in world space, and a
// rotation turns through the Euler angles as given.
public class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeInCubic, easeInExpo, easeInQuart, easeInQuint, easeOutQuint }
    public enum LoopType { none, loop, pingPong }

    enum Kind { Move, MoveBy, Rotate, RotateBy, Scale }

    Kind kind;
    Hashtable args;
    bool[] axes;
    Vector3 from, to;
    Vector3[] points;
    float time, delay, elapsed;
    LoopType loop;
    bool started, stopped, backwards;

    public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Move); }
    public static void MoveBy(GameObject target, Hashtable args) { Launch(target, args, Kind.MoveBy); }
    public static void RotateTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Rotate); }
    public static void RotateBy(GameObject target, Hashtable args) { Launch(target, args, Kind.RotateBy); }
    public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Scale); }

    public static void Stop(GameObject target)
    {
        foreach (iTween t in target.GetComponents<iTween>()) t.Halt();
    }

    static void Launch(GameObject target, Hashtable args, Kind kind)
    {
        var a = new Hashtable();
        foreach (DictionaryEntry e in args) a[e.Key.ToString().ToLowerInvariant()] = e.Value;
        string whole = kind == Kind.Move ? (a.ContainsKey("path") ? "path" : "position") : kind == Kind.Scale ? "scale" : "rotation";
        bool all = kind == Kind.MoveBy || a.ContainsKey(whole);
        bool[] axes = { all || a.ContainsKey("x"), all || a.ContainsKey("y"), all || a.ContainsKey("z") };
        // A new tween takes over the axes that an older one of the same kind was driving.
        foreach (iTween old in target.GetComponents<iTween>())
        {
            if (old.stopped || Family(old.kind) != Family(kind)) continue;
            if ((old.axes[0] && axes[0]) || (old.axes[1] && axes[1]) || (old.axes[2] && axes[2])) old.Halt();
        }
        iTween t = target.AddComponent<iTween>();
        t.kind = kind;
        t.args = a;
        t.axes = axes;
        t.delay = Number(a, "delay", 0f);
        object lt = a["looptype"];
        t.loop = lt == null ? LoopType.none : lt is LoopType l ? l : (LoopType)Enum.Parse(typeof(LoopType), lt.ToString(), true);
    }

    static int Family(Kind k) { return k == Kind.Move || k == Kind.MoveBy ? 0 : k == Kind.Scale ? 2 : 1; }

    static float Number(Hashtable a, string key, float fallback)
    {
        return a[key] == null ? fallback : Convert.ToSingle(a[key]);
    }

    void Halt()
    {
        stopped = true;
        Destroy(this);
    }

    Vector3 Current()
    {
        if (Family(kind) == 0) return transform.position;
        return kind == Kind.Scale ? transform.localScale : transform.eulerAngles;
    }

    void Begin()
    {
        started = true;
        from = Current();
        if (kind == Kind.MoveBy || kind == Kind.RotateBy)
        {
            Vector3 amount = args["position"] is Vector3 p ? p : args["rotation"] is Vector3 r ? r
                : new Vector3(Number(args, "x", 0f), Number(args, "y", 0f), Number(args, "z", 0f));
            to = kind == Kind.MoveBy ? from + transform.rotation * amount : from + amount * 360f;
        }
        else if (args["path"] is Vector3[] path && path.Length > 0)
        {
            points = new Vector3[path.Length + 1];
            points[0] = from;
            path.CopyTo(points, 1);
            to = path[path.Length - 1];
        }
        else
        {
            Vector3 whole = args[kind == Kind.Move ? "position" : kind == Kind.Scale ? "scale" : "rotation"] is Vector3 w ? w : from;
            to = new Vector3(Number(args, "x", whole.x), Number(args, "y", whole.y), Number(args, "z", whole.z));
        }
        float speed = Number(args, "speed", 0f);
        time = speed > 0f ? Length() / speed : Number(args, "time", 1f);
    }

    float Length()
    {
        if (points == null) return (to - from).magnitude;
        float sum = 0f;
        for (int i = 1; i < points.Length; i++) sum += (points[i] - points[i - 1]).magnitude;
        return sum;
    }

    Vector3 At(float p)
    {
        // Path points are joined by straight segments and walked at even speed by length: for
        // points at 0, 3 and 7 on one axis, p 0.5 lands at 3.5. iTween instead curves a spline
        // through the points.
        if (points == null) return from + (to - from) * p;
        float left = Length() * p;
        for (int i = 1; i < points.Length; i++)
        {
            float seg = (points[i] - points[i - 1]).magnitude;
            if (left <= seg && seg > 0f) return points[i - 1] + (points[i] - points[i - 1]) * (left / seg);
            left -= seg;
        }
        return to;
    }

    void Apply(float p)
    {
        Vector3 v = At(p), cur = Current();
        if (axes[0]) cur.x = v.x;
        if (axes[1]) cur.y = v.y;
        if (axes[2]) cur.z = v.z;
        if (Family(kind) == 0) transform.position = cur;
        else if (kind == Kind.Scale) transform.localScale = cur;
        else transform.rotation = Quaternion.Euler(cur);
    }

    void Update()
    {
        if (stopped) return;
        if (delay > 0f)
        {
            // The tween takes its start values on the frame its delay ends.
            delay -= Time.deltaTime;
            if (delay <= 0.0001f) { delay = 0f; Begin(); }
            return;
        }
        if (!started) Begin();
        elapsed += Time.deltaTime;
        float p = time > 0f ? Mathf.Clamp01(elapsed / time) : 1f;
        Apply(backwards ? 1f - p : p);
        if (p < 1f) return;
        if (loop != LoopType.none)
        {
            elapsed = 0f;
            if (loop == LoopType.pingPong) backwards = !backwards;
            return;
        }
        Halt();
        if (!(args["oncomplete"] is string method)) return;
        object target = args["oncompletetarget"];
        GameObject receiver = target == null ? gameObject : target as GameObject;
        if (receiver) receiver.SendMessage(method, args["oncompleteparams"], SendMessageOptions.DontRequireReceiver);
    }
}
