// Stand-in for FairyGUI (FairyGUI): the UI object and its simple kinds, display objects and the stage.
using UnityEngine;

namespace FairyGUI
{
    public class GObject : EventDispatcher
    {
        float _x, _y, _z, _width, _height, _scaleX = 1f, _scaleY = 1f;
        int _sortingOrder;
        EventListener _onClick, _onTouchBegin, _onTouchEnd;
        bool _visible = true;
        internal Controller displayController;
        internal string[] displayPages;

        public GObject() { displayObject = new DisplayObject { gOwner = this }; }

        public string name = "";
        public object data;
        public GComponent parent { get; internal set; }
        public PackageItem packageItem { get; internal set; }
        public string resourceURL { get { return packageItem?.url; } }
        public DisplayObject displayObject { get; protected set; }
        public bool isDisposed { get; private set; }
        // Its own flag and, with a display gear (display="c1:1" in its view), the page of that controller.
        public bool visible
        {
            get { return _visible && (displayController == null || System.Array.IndexOf(displayPages, displayController.selectedPage) >= 0); }
            set { _visible = value; }
        }
        /// <summary>
        /// Only stored in this stub; FairyGUI grays the object's graphics.
        /// </summary>
        public bool grayed { get; set; }

        public EventListener onClick { get { return _onClick ?? (_onClick = new EventListener(this, "onClick")); } }
        public EventListener onTouchBegin { get { return _onTouchBegin ?? (_onTouchBegin = new EventListener(this, "onTouchBegin")); } }
        public EventListener onTouchEnd { get { return _onTouchEnd ?? (_onTouchEnd = new EventListener(this, "onTouchEnd")); } }

        public virtual string text { get { return null; } set { } }
        public virtual string icon { get { return null; } set { } }

        public float x { get { return _x; } set { _x = value; } }
        public float y { get { return _y; } set { _y = value; } }
        public Vector3 position { get { return new Vector3(_x, _y, _z); } set { SetPosition(value.x, value.y, value.z); } }
        public void SetXY(float xv, float yv) { _x = xv; _y = yv; }
        public void SetPosition(float xv, float yv, float zv) { _x = xv; _y = yv; _z = zv; }

        public float width { get { return _width; } set { _width = value; } }
        public float height { get { return _height; } set { _height = value; } }
        public void SetSize(float wv, float hv) { _width = wv; _height = hv; }

        public float scaleX { get { return _scaleX; } set { _scaleX = value; } }
        public Vector2 scale { get { return new Vector2(_scaleX, _scaleY); } set { SetScale(value.x, value.y); } }
        public void SetScale(float wv, float hv) { _scaleX = wv; _scaleY = hv; }

        // Sets the end scale when the duration has passed on the frame loop.
        public void TweenScale(Vector2 endValue, float duration)
        {
            // The scale jumps to the end value at the end here instead of changing over the
            // duration, and nothing is returned. FairyGUI animates the scale and returns a
            // GTweener.
            Timers.inst.Add(duration, 1, p => { if (!isDisposed) scale = endValue; });
        }

        // A parent keeps its children with a sorting order above the others, in that order (UIPanel uses it).
        public int sortingOrder
        {
            get { return _sortingOrder; }
            set { _sortingOrder = value; if (parent != null) parent.AddChild(this); }
        }

        public Vector2 LocalToGlobal(Vector2 pt)
        {
            // Only the x/y offsets of this object and its ancestors are added; scale, rotation and
            // pivot, which FairyGUI's LocalToGlobal also applies, are ignored here.
            for (GObject o = this; o != null; o = o.parent) { pt.x += o._x; pt.y += o._y; }
            return pt;
        }

        public GComponent asCom { get { return this as GComponent; } }
        public GButton asButton { get { return this as GButton; } }
        public GImage asImage { get { return this as GImage; } }
        public GLoader asLoader { get { return this as GLoader; } }
        public GTextField asTextField { get { return this as GTextField; } }
        public GGraph asGraph { get { return this as GGraph; } }

        public void RemoveFromParent() { if (parent != null) parent.RemoveChild(this); }

        public virtual void Dispose()
        {
            if (isDisposed) return;
            isDisposed = true;
            RemoveFromParent();
        }
    }

    public class GImage : GObject { }

    public class GMovieClip : GObject { }

    public class GGroup : GObject { }

    public class GTextField : GObject
    {
        string _text = "";
        public override string text { get { return _text; } set { _text = value ?? ""; } }
        public Color color { get; set; } = Color.black;
    }

    public class GRichTextField : GTextField { }

    public class GTextInput : GRichTextField { }

    public class GLoader : GObject
    {
        public string url { get; set; }
        public override string icon { get { return url; } set { url = value; } }
        public NTexture texture { get; set; }
    }

    // Holds a native object (a GoWrapper around a model or effect), shown as its displayObject; it is disposed when
    // replaced or with the graph.
    public class GGraph : GObject
    {
        DisplayObject nativeObject;

        public void SetNativeObject(DisplayObject obj)
        {
            if (nativeObject != null && nativeObject != obj) nativeObject.Dispose();
            nativeObject = obj;
            if (obj != null) displayObject = obj;
        }

        public override void Dispose()
        {
            base.Dispose();
            SetNativeObject(null);
        }
    }

    public class DisplayObject : EventDispatcher
    {
        public GObject gOwner { get; internal set; }

        public void SetPosition(float xv, float yv, float zv) { if (gOwner != null) gOwner.SetPosition(xv, yv, zv); }

        /// <summary>
        /// Does nothing in this stub; FairyGUI's DisplayObject.Dispose destroys its GameObject.
        /// </summary>
        public virtual void Dispose() { }
    }

    public class GoWrapper : DisplayObject
    {
        public GoWrapper(GameObject go) { wrapTarget = go; }

        public GameObject wrapTarget { get; private set; }

        public override void Dispose()
        {
            if (wrapTarget != null) Object.Destroy(wrapTarget);
            wrapTarget = null;
        }
    }

    public class Container : DisplayObject { }

    // The screen: the start sets where the finger is and fires its touch events.
    public class Stage : Container
    {
        static Stage _inst;
        EventListener _onTouchBegin, _onTouchMove, _onTouchEnd;

        public static Stage inst { get { FairyEngine.Hook(); return _inst ?? (_inst = new Stage()); } }
        internal static void Reset() { _inst = null; }

        /// <summary>
        /// Settable in this stub; in FairyGUI it is read-only and follows the real pointer.
        /// </summary>
        public Vector2 touchPosition { get; set; }
        public EventListener onTouchBegin { get { return _onTouchBegin ?? (_onTouchBegin = new EventListener(this, "onTouchBegin")); } }
        public EventListener onTouchMove { get { return _onTouchMove ?? (_onTouchMove = new EventListener(this, "onTouchMove")); } }
        public EventListener onTouchEnd { get { return _onTouchEnd ?? (_onTouchEnd = new EventListener(this, "onTouchEnd")); } }
    }

    public class NTexture
    {
        public NTexture(Texture texture) { nativeTexture = texture; }
        public Texture nativeTexture { get; }
    }

    public class PinchGesture : EventDispatcher
    {
        EventListener _onAction;

        /// <summary>
        /// The host is ignored and onAction never fires here, so delta stays 0; FairyGUI's
        /// PinchGesture listens to the host's touches.
        /// </summary>
        public PinchGesture(GObject host) { }

        public float delta { get; private set; }
        public EventListener onAction { get { return _onAction ?? (_onAction = new EventListener(this, "onAction")); } }
    }

    public class BaseFont
    {
        public string name;
    }

    public static class FontManager
    {
        static readonly System.Collections.Generic.Dictionary<string, BaseFont> fonts = new System.Collections.Generic.Dictionary<string, BaseFont>();

        public static void RegisterFont(BaseFont font, string alias) { fonts[alias ?? font.name] = font; }

        public static BaseFont GetFont(string name)
        {
            if (!fonts.TryGetValue(name, out BaseFont font)) fonts[name] = font = new BaseFont { name = name };
            return font;
        }
    }
}
