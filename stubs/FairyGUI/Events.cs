// Stand-in for FairyGUI (FairyGUI): events, listeners and the delegates handed to them.
using System;
using System.Collections.Generic;

namespace FairyGUI
{
    public delegate void EventCallback0();
    public delegate void EventCallback1(EventContext context);

    /// <summary>
    /// Empty in this stub; FairyGUI's EventDispatcher carries AddEventListener, RemoveEventListener
    /// and DispatchEvent.
    /// </summary>
    public class EventDispatcher
    {
    }

    public class EventContext
    {
        public EventDispatcher sender { get; internal set; }
        public object data;
    }

    // An event's listeners; Call runs them now. A click on an item of a GList then reaches the list's onClickItem.
    public class EventListener
    {
        readonly List<Delegate> callbacks = new List<Delegate>();

        public EventListener(EventDispatcher owner, string type) { this.owner = owner; this.type = type; }

        public EventDispatcher owner { get; }
        public string type { get; }

        public void Add(EventCallback0 callback) { AddDelegate(callback); }
        public void Add(EventCallback1 callback) { AddDelegate(callback); }
        public void Remove(EventCallback0 callback) { callbacks.Remove(callback); }
        public void Remove(EventCallback1 callback) { callbacks.Remove(callback); }
        public void Set(EventCallback0 callback) { Clear(); Add(callback); }
        public void Set(EventCallback1 callback) { Clear(); Add(callback); }
        public void Clear() { callbacks.Clear(); }

        void AddDelegate(Delegate callback)
        {
            if (callback != null && !callbacks.Contains(callback)) callbacks.Add(callback);
        }

        public void Call() { Call(null); }

        public void Call(object data)
        {
            GList list = type == "onClick" && owner is GObject item ? item.parent as GList : null;
            var context = new EventContext { sender = owner, data = data };
            foreach (Delegate d in callbacks.ToArray())
            {
                if (d is EventCallback0 c0) c0();
                else ((EventCallback1)d)(context);
            }
            if (list != null && !list.isDisposed) list.ClickItem((GObject)owner);
        }
    }
}
