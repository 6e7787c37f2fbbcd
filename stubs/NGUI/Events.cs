// Stand-in for NGUI (input): the event camera, click listeners, buttons and the on-screen debug log.
using UnityEngine;

// The event camera. The start touches objects by sending them messages, so nothing is hovered here.
public class UICamera : MonoBehaviour
{
    public static Camera currentCamera;
    public static GameObject hoveredObject;

    static UICamera() { Engine.Resetting += () => { currentCamera = null; hoveredObject = null; }; }

    void Start() { if (currentCamera == null) currentCamera = GetComponent<Camera>(); }
}

// Forwards the object's click message to the delegate the code assigned.
public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);

    public VoidDelegate onClick;

    public static UIEventListener Get(GameObject go)
    {
        UIEventListener listener = go.GetComponent<UIEventListener>();
        return listener != null ? listener : go.AddComponent<UIEventListener>();
    }

    void OnClick()
    {
        UIButton button = GetComponent<UIButton>();
        if (button != null && !button.isEnabled) return; // a disabled button takes no clicks
        if (onClick != null) onClick(gameObject);
    }
}

public class UIButton : MonoBehaviour
{
    public GameObject tweenTarget;
    bool mEnabled = true;

    public bool isEnabled { get { return mEnabled && enabled; } set { mEnabled = value; } }

    void Awake() { if (tweenTarget == null) tweenTarget = gameObject; }
}

public static class NGUIDebug
{
    public static void Log(params object[] objs) { Debug.Log(string.Join(", ", objs)); }
}
