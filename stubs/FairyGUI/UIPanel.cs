// Stand-in for FairyGUI (FairyGUI): the panel component, timers, and the hidden object that runs them each frame.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace FairyGUI
{
    /// <summary>
    /// Only two of FairyGUI's fit modes exist in this stub; FairyGUI also has FitWidthAndSetMiddle
    /// and FitHeightAndSetMiddle.
    /// </summary>
    public enum FitScreen { None, FitSize }

    // Shows one component of a package under GRoot, ordered by its sorting order; it goes with the GameObject.
    public class UIPanel : MonoBehaviour
    {
        public string packageName;
        public string componentName;
        public FitScreen fitScreen;
        public int sortingOrder;

        public GComponent ui { get; private set; }

        public void CreateUI()
        {
            if (ui != null) { ui.Dispose(); ui = null; }
            ui = UIPackage.CreateObject(packageName, componentName) as GComponent;
            if (ui == null) return;
            if (fitScreen == FitScreen.FitSize) ui.SetSize(GRoot.inst.width, GRoot.inst.height);
            ui.sortingOrder = sortingOrder;
            ui.visible = gameObject.activeInHierarchy;
            GRoot.inst.AddChild(ui);
        }

        /// <summary>
        /// The apply argument is ignored in this stub, which always passes the order straight to
        /// ui; in FairyGUI, apply chooses whether the new order takes effect at once.
        /// </summary>
        public void SetSortingOrder(int value, bool apply)
        {
            sortingOrder = value;
            if (ui != null) ui.sortingOrder = value;
        }

        void OnEnable() { if (ui != null) ui.visible = true; }

        void OnDisable() { if (ui != null) ui.visible = false; }

        void OnDestroy()
        {
            if (ui != null) ui.Dispose();
            ui = null;
        }
    }

    public delegate void TimerCallback(object param);

    // Timers run on the frame loop: a timer added in a frame first counts in the next one; interval 0 is every
    // frame; repeat 0 is forever.
    public class Timers
    {
        class Entry { public float interval, elapsed; public int repeat, frame; public TimerCallback callback; public object param; }

        static Timers _inst;
        readonly List<Entry> entries = new List<Entry>();

        public static Timers inst { get { FairyEngine.Hook(); return _inst ?? (_inst = new Timers()); } }
        internal static void Reset() { _inst = null; }

        public void Add(float interval, int repeat, TimerCallback callback) { Add(interval, repeat, callback, null); }

        public void Add(float interval, int repeat, TimerCallback callback, object callbackParam)
        {
            FairyEngine.Ensure();
            Entry e = entries.Find(t => t.callback == callback);
            if (e == null) entries.Add(e = new Entry { callback = callback });
            e.interval = interval; e.repeat = repeat; e.param = callbackParam; e.elapsed = 0f; e.frame = Time.frameCount;
        }

        public void CallLater(TimerCallback callback) { Add(0f, 1, callback, null); }
        public bool Exists(TimerCallback callback) { return entries.Exists(t => t.callback == callback); }
        public void Remove(TimerCallback callback) { entries.RemoveAll(t => t.callback == callback); }

        internal void Update(float deltaTime)
        {
            foreach (Entry e in entries.ToArray())
            {
                if (!entries.Contains(e) || e.frame >= Time.frameCount) continue;
                e.elapsed += deltaTime;
                if (e.elapsed < e.interval - 0.0001f) continue;
                e.elapsed = 0f;
                if (e.repeat > 0 && --e.repeat == 0) entries.Remove(e);
                try { e.callback(e.param); } catch (Exception ex) { Engine.Report(ex); }
            }
        }
    }

    // The hidden, kept GameObject whose Update runs the timers and the shown components' OnUpdate.
    internal static class FairyEngine
    {
        class Runner : MonoBehaviour
        {
            void Update()
            {
                Timers.inst.Update(Time.deltaTime);
                GRoot.UpdateAll();
            }
        }

        static bool hooked;
        static Runner runner;

        internal static void Hook()
        {
            if (hooked) return;
            hooked = true;
            Engine.Resetting += () => { Timers.Reset(); GRoot.Reset(); Stage.Reset(); UIPackage.Reset(); runner = null; };
        }

        internal static void Ensure()
        {
            Hook();
            if (runner && Engine.Roots.Contains(runner.gameObject)) return;
            var go = new GameObject("[FairyGUI]");
            UnityEngine.Object.DontDestroyOnLoad(go);
            runner = go.AddComponent<Runner>();
        }
    }
}
