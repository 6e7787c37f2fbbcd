// Stand-in for FairyGUI (FairyGUI): components with children, controllers and transitions; buttons, labels,
// progress bars, lists with their scroll pane, and the root.
using System;
using System.Collections.Generic;
using FairyGUI.Utils;
using UnityEngine;

namespace FairyGUI
{
    public class GComponent : GObject
    {
        readonly List<GObject> _children = new List<GObject>();

        public List<Controller> Controllers { get; } = new List<Controller>();
        public List<Transition> Transitions { get; } = new List<Transition>();
        public ScrollPane scrollPane { get; protected set; }
        /// <summary>
        /// Both flags are only stored in this stub; in FairyGUI they change draw-call batching and
        /// whether empty areas of the component catch touches.
        /// </summary>
        public bool fairyBatching { get; set; }
        public bool opaque { get; set; }
        public float viewWidth { get { return width; } set { width = value; } }
        public float viewHeight { get { return height; } set { height = value; } }

        public int numChildren { get { return _children.Count; } }
        public GObject GetChildAt(int index) { return _children[index]; }
        public GObject[] GetChildren() { return _children.ToArray(); }
        public int GetChildIndex(GObject child) { return _children.IndexOf(child); }
        public GObject GetChild(string name) { return _children.Find(c => c.name == name); }
        public Controller GetController(string name) { return Controllers.Find(c => c.name == name); }
        public Transition GetTransition(string name) { return Transitions.Find(t => t.name == name); }

        public GObject AddChild(GObject child) { return AddChildAt(child, _children.Count); }

        // Children with a sorting order stay above the others, in that order.
        public GObject AddChildAt(GObject child, int index)
        {
            if (child.parent == this) _children.Remove(child);
            else child.RemoveFromParent();
            int at = _children.FindIndex(c => c.sortingOrder > child.sortingOrder);
            if (at < 0) at = _children.Count;
            // An index out of range is clamped here, where FairyGUI's AddChildAt throws.
            if (child.sortingOrder == 0) at = Math.Min(Math.Max(index, 0), at);
            _children.Insert(at, child);
            child.parent = this;
            return child;
        }

        public GObject RemoveChild(GObject child)
        {
            if (child.parent == this) { _children.Remove(child); child.parent = null; }
            return child;
        }

        public void RemoveChildren() { foreach (GObject c in _children.ToArray()) RemoveChild(c); }

        /// <summary>
        /// Does nothing in this stub; in FairyGUI it recomputes the component's bounds when they
        /// are out of date.
        /// </summary>
        public void EnsureBoundsCorrect() { }

        // Called once the component's children, controllers and transitions are built from its view.
        public virtual void ConstructFromXML(XML xml) { }

        // Called every frame while the component is shown under GRoot.
        protected virtual void OnUpdate() { }

        internal void UpdateTree()
        {
            if (!visible || isDisposed) return;
            try { OnUpdate(); } catch (Exception e) { Engine.Report(e); }
            foreach (GObject c in _children.ToArray()) if (c is GComponent com) com.UpdateTree();
        }

        public override void Dispose()
        {
            if (isDisposed) return;
            foreach (Transition t in Transitions) t.Stop();
            base.Dispose();
            foreach (GObject c in _children.ToArray()) c.Dispose();
        }
    }

    public class GButton : GComponent
    {
        Controller _buttonController;
        GObject _titleObject, _iconObject;
        string _title, _icon;
        bool _selected;

        public string title { get { return _title; } set { _title = value; if (_titleObject != null) _titleObject.text = value; } }
        public override string text { get { return title; } set { title = value; } }
        public override string icon { get { return _icon; } set { _icon = value; if (_iconObject != null) _iconObject.icon = value; } }

        // Selection shows on the "button" controller's "down" page, when the view has one.
        public bool selected
        {
            get { return _selected; }
            set { _selected = value; if (_buttonController != null) _buttonController.selectedPage = value ? "down" : "up"; }
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            _buttonController = GetController("button");
            _titleObject = GetChild("title");
            _iconObject = GetChild("icon");
            if (_titleObject != null) _title = _titleObject.text;
            if (_iconObject != null) _icon = _iconObject.icon;
        }
    }

    public class GLabel : GComponent
    {
        GObject _titleObject, _iconObject;
        string _title, _icon;

        public string title { get { return _title; } set { _title = value; if (_titleObject != null) _titleObject.text = value; } }
        public override string text { get { return title; } set { title = value; } }
        public override string icon { get { return _icon; } set { _icon = value; if (_iconObject != null) _iconObject.icon = value; } }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            _titleObject = GetChild("title");
            _iconObject = GetChild("icon");
            if (_titleObject != null) _title = _titleObject.text;
            if (_iconObject != null) _icon = _iconObject.icon;
        }
    }

    public class GProgressBar : GComponent
    {
        /// <summary>
        /// Only stored here; FairyGUI's GProgressBar redraws its bar and title from the value.
        /// </summary>
        public double value { get; set; }
    }

    public delegate void ListItemRenderer(int index, GObject item);

    // Items are children made from defaultItem (or a given URL); removed ones wait in a pool for reuse.
    public class GList : GComponent
    {
        readonly Dictionary<string, Stack<GObject>> _pool = new Dictionary<string, Stack<GObject>>();
        EventListener _onClickItem;

        public GList() { scrollPane = new ScrollPane(this); }

        public string defaultItem;
        public ListItemRenderer itemRenderer;
        public bool scrollItemToViewOnClick { get; set; } = true;
        public int selectedIndex { get; set; } = -1;
        public EventListener onClickItem { get { return _onClickItem ?? (_onClickItem = new EventListener(this, "onClickItem")); } }

        public int numItems
        {
            get { return numChildren; }
            set
            {
                while (numChildren > value) RemoveChildToPool(GetChildAt(numChildren - 1));
                while (numChildren < value && AddItemFromPool() != null) { }
                if (itemRenderer != null) for (int i = 0; i < numChildren; i++) itemRenderer(i, GetChildAt(i));
            }
        }

        public GObject GetFromPool(string url)
        {
            url = url ?? defaultItem;
            if (url != null && _pool.TryGetValue(url, out Stack<GObject> s) && s.Count > 0) return s.Pop();
            return UIPackage.CreateObjectFromURL(url);
        }

        public GObject AddItemFromPool() { return AddItemFromPool(null); }

        public GObject AddItemFromPool(string url)
        {
            GObject item = GetFromPool(url);
            return item == null ? null : AddChild(item);
        }

        public void RemoveChildToPool(GObject child)
        {
            RemoveChild(child);
            string url = child.resourceURL;
            if (url == null) { child.Dispose(); return; }
            if (!_pool.TryGetValue(url, out Stack<GObject> s)) _pool[url] = s = new Stack<GObject>();
            s.Push(child);
        }

        public void RemoveChildrenToPool() { foreach (GObject c in GetChildren()) RemoveChildToPool(c); }

        public void AddSelection(int index, bool scrollItToView)
        {
            // Only the index is kept in this stub; FairyGUI's AddSelection also sets the item's
            // button as selected.
            selectedIndex = index;
            if (scrollItToView) ScrollToView(index);
        }

        /// <summary>
        /// ani is ignored here: the pane jumps to the item at once instead of animating.
        /// </summary>
        public void ScrollToView(int index, bool ani = false)
        {
            if (Turn(index - _first)) return;
            GObject item = GetChildAt(index);
            scrollPane.SetPos(item.x, item.y);
        }

        public int GetFirstChildInView()
        {
            if (_loop) return _first;
            for (int i = 0; i < numChildren; i++)
            {
                GObject c = GetChildAt(i);
                if (c.x + c.width > scrollPane.posX && c.y + c.height > scrollPane.posY) return i;
            }
            return numChildren > 0 ? 0 : -1;
        }

        /// <summary>
        /// Does nothing here, so every item stays a child; FairyGUI's virtual mode makes children
        /// only for the items in view.
        /// </summary>
        public void SetVirtual() { }
        public void SetVirtualAndLoop() { _loop = true; }

        // A looping list turns round its items: its first child is always the first item in view.
        bool _loop;
        int _first;

        internal bool Turn(int step)
        {
            if (!_loop || numChildren == 0) return false;
            for (int i = 0; i < Math.Abs(step); i++)
            {
                if (step > 0) AddChild(GetChildAt(0));
                else AddChildAt(GetChildAt(numChildren - 1), 0);
            }
            _first = ((_first + step) % numChildren + numChildren) % numChildren;
            scrollPane.SetPos(scrollPane.posX, scrollPane.posY);
            return true;
        }

        internal void ClickItem(GObject item)
        {
            selectedIndex = GetChildIndex(item);
            onClickItem.Call(item);
        }

        public override void Dispose()
        {
            base.Dispose();
            foreach (Stack<GObject> s in _pool.Values) foreach (GObject o in s) o.Dispose();
            _pool.Clear();
        }
    }

    // Scroll position over the owner's children (their x/y/size); every move fires onScroll, then onScrollEnd.
    public class ScrollPane : EventDispatcher
    {
        readonly GComponent owner;
        EventListener _onScroll, _onScrollEnd;

        public ScrollPane(GComponent owner) { this.owner = owner; }

        public float posX { get; private set; }
        public float posY { get; private set; }
        public float scrollStep { get; set; } = 25f;
        public EventListener onScroll { get { return _onScroll ?? (_onScroll = new EventListener(this, "onScroll")); } }
        public EventListener onScrollEnd { get { return _onScrollEnd ?? (_onScrollEnd = new EventListener(this, "onScrollEnd")); } }

        float MaxX { get { float w = 0; foreach (GObject c in owner.GetChildren()) w = Math.Max(w, c.x + c.width); return Math.Max(0, w - owner.width); } }
        float MaxY { get { float h = 0; foreach (GObject c in owner.GetChildren()) h = Math.Max(h, c.y + c.height); return Math.Max(0, h - owner.height); } }

        public float percY { get { float m = MaxY; return m > 0 ? posY / m : 0; } set { SetPos(posX, value * MaxY); } }

        /// <summary>
        /// ani is ignored in this stub; the position changes at once.
        /// </summary>
        public void ScrollLeft(float ratio, bool ani) { if (!(owner is GList list && list.Turn(-1))) SetPos(posX - scrollStep * ratio, posY); }
        public void ScrollRight(float ratio, bool ani) { if (!(owner is GList list && list.Turn(1))) SetPos(posX + scrollStep * ratio, posY); }
        public void ScrollBottom() { SetPos(posX, MaxY); }

        internal void SetPos(float xv, float yv)
        {
            posX = Mathf.Clamp(xv, 0, MaxX);
            posY = Mathf.Clamp(yv, 0, MaxY);
            onScroll.Call();
            // onScrollEnd fires right after onScroll in this stub, while FairyGUI fires it once
            // scrolling, with any animation or inertia, has stopped.
            onScrollEnd.Call();
        }
    }

    // The screen's root: panels' components sit here; its size is the screen's.
    public class GRoot : GComponent
    {
        static GRoot _inst;

        public static GRoot inst
        {
            get
            {
                FairyEngine.Ensure();
                if (_inst == null) { _inst = new GRoot { name = "GRoot" }; _inst.SetSize(Screen.width, Screen.height); }
                return _inst;
            }
        }

        internal static void Reset() { _inst = null; }
        internal static void UpdateAll() { _inst?.UpdateTree(); }
    }

    public class Controller : EventDispatcher
    {
        readonly List<string> _pages;
        int _selectedIndex = -1;
        EventListener _onChanged;

        internal Controller(GComponent parent, string name, List<string> pages)
        {
            this.parent = parent;
            this.name = name;
            _pages = pages;
            if (pages.Count > 0) _selectedIndex = 0;
        }

        public string name;
        public GComponent parent { get; }
        public int pageCount { get { return _pages.Count; } }
        public EventListener onChanged { get { return _onChanged ?? (_onChanged = new EventListener(this, "onChanged")); } }

        public int selectedIndex
        {
            get { return _selectedIndex; }
            set
            {
                if (value < -1 || value >= _pages.Count)
                    throw new IndexOutOfRangeException("Controller '" + name + "' of '" + parent?.name + "' has no page " + value);
                if (value == _selectedIndex) return;
                _selectedIndex = value;
                onChanged.Call();
            }
        }

        public string selectedPage
        {
            get { return _selectedIndex < 0 ? null : _pages[_selectedIndex]; }
            set { int i = _pages.IndexOf(value); if (i >= 0) selectedIndex = i; }
        }
    }

    public delegate void PlayCompleteCallback();
    public delegate void TransitionHook();

    // A play ends on the next frame (or after its delay): the hooks run, then the callback.
    public class Transition
    {
        readonly List<KeyValuePair<string, TransitionHook>> _hooks = new List<KeyValuePair<string, TransitionHook>>();
        PlayCompleteCallback _onComplete;

        internal Transition(string name) { this.name = name; }

        public string name;
        public bool playing { get; private set; }
        /// <summary>
        /// Stored only: plays here finish on the timer whatever the scale, unlike FairyGUI, where
        /// it speeds up or slows down the play.
        /// </summary>
        public float timeScale { get; set; } = 1f;

        public void Play() { Play(1, 0f, null); }
        public void Play(PlayCompleteCallback onComplete) { Play(1, 0f, onComplete); }

        /// <summary>
        /// times is ignored: a play always completes once, after delay. In FairyGUI it sets how
        /// many times the transition repeats.
        /// </summary>
        public void Play(int times, float delay, PlayCompleteCallback onComplete)
        {
            Stop();
            playing = true;
            _onComplete = onComplete;
            Timers.inst.Add(delay, 1, Complete);
        }

        /// <summary>
        /// Same as Play in this stub; FairyGUI plays the transition from its end back to its start.
        /// </summary>
        public void PlayReverse(PlayCompleteCallback onComplete) { Play(1, 0f, onComplete); }

        public void Stop()
        {
            if (!playing) return;
            Timers.inst.Remove(Complete);
            playing = false;
            _onComplete = null;
        }

        public void SetHook(string label, TransitionHook callback)
        {
            _hooks.RemoveAll(h => h.Key == label);
            if (callback != null) _hooks.Add(new KeyValuePair<string, TransitionHook>(label, callback));
        }

        void Complete(object param)
        {
            PlayCompleteCallback done = _onComplete;
            playing = false;
            _onComplete = null;
            // All hooks run here at completion, in the order they were set; in FairyGUI each hook
            // runs when the play reaches its label's time.
            foreach (KeyValuePair<string, TransitionHook> h in _hooks.ToArray()) h.Value();
            done?.Invoke();
        }
    }
}
