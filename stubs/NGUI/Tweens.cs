// Stand-in for NGUI (tweens): position, rotation and scale tweens run on the frame loop; UIPlayTween plays them.
using UnityEngine;

// Moves its factor from 0 to 1 over duration while enabled (backwards after Play(false)); Once stops at the end.
public abstract class UITweener : MonoBehaviour
{
    public enum Style { Once, Loop, PingPong }

    public Style style = Style.Once;
    public float duration = 1f;
    float factor;
    float direction = 1f;
    bool valuesSet;

    public void Play(bool forward)
    {
        direction = forward ? 1f : -1f;
        enabled = true;
    }

    // A new tween starts and ends at the current value, as the editor sets it up.
    protected void Awake()
    {
        if (valuesSet) return;
        valuesSet = true;
        SetFromAndToCurrent();
    }

    protected void Update()
    {
        factor += direction * (duration > 0f ? Time.deltaTime / duration : 1f);
        bool ended = false;
        if (style == Style.Loop)
        {
            if (factor > 1f) factor -= Mathf.Floor(factor);
            else if (factor < 0f) factor += Mathf.Ceil(-factor);
        }
        else if (style == Style.PingPong)
        {
            if (factor > 1f) { factor = 2f - factor; direction = -direction; }
            else if (factor < 0f) { factor = -factor; direction = -direction; }
        }
        else if (factor >= 1f || factor <= 0f)
        {
            factor = Mathf.Clamp01(factor);
            ended = true;
        }
        Sample(factor);
        if (ended) enabled = false;
    }

    protected abstract void SetFromAndToCurrent();
    protected abstract void Sample(float f);
}

public class TweenPosition : UITweener
{
    public Vector3 from, to;

    protected override void SetFromAndToCurrent() { from = to = transform.localPosition; }
    protected override void Sample(float f) { transform.localPosition = from * (1f - f) + to * f; }
}

public class TweenRotation : UITweener
{
    public Vector3 from, to;

    protected override void SetFromAndToCurrent() { from = to = transform.localEulerAngles; }
    protected override void Sample(float f) { transform.localRotation = Quaternion.Euler(from * (1f - f) + to * f); }
}

public class TweenScale : UITweener
{
    public Vector3 from, to;

    protected override void SetFromAndToCurrent() { from = to = transform.localScale; }
    protected override void Sample(float f) { transform.localScale = from * (1f - f) + to * f; }
}

// Plays (or plays back) the tweens on its target, its own object unless set, when that target is active.
public class UIPlayTween : MonoBehaviour
{
    public GameObject tweenTarget;
    public bool includeChildren;

    public void Play(bool forward)
    {
        GameObject go = tweenTarget != null ? tweenTarget : gameObject;
        if (!go.activeInHierarchy) return;
        UITweener[] tweens = includeChildren ? go.GetComponentsInChildren<UITweener>() : go.GetComponents<UITweener>();
        foreach (UITweener tw in tweens) tw.Play(forward);
    }
}
