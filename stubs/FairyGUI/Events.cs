// Stand-in for FairyGUI: events. A listener keeps each callback once (adding it again does
// nothing) and removes by delegate equality, so a fresh delegate of the same method removes it.
// An exception in a callback is logged by the engine stand-in and the others still run.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace FairyGUI
{
    public delegate void EventCallback0();
    public delegate void EventCallback1(EventContext context);
    public delegate void PlayCompleteCallback();
    public delegate void ListItemRenderer(int index, GObject item);

    public class EventDispatcher { }

    public class EventContext
    {
        public EventDispatcher sender { get; internal set; }
    }

    public class EventListener
    {
        private readonly EventDispatcher m_owner;
        private readonly List<Delegate> m_callbacks = new List<Delegate>();

        internal EventListener(EventDispatcher owner) { m_owner = owner; }

        public void Add(EventCallback0 callback) { Put(callback); }
        public void Add(EventCallback1 callback) { Put(callback); }
        public void Remove(EventCallback0 callback) { m_callbacks.Remove(callback); }
        public void Remove(EventCallback1 callback) { m_callbacks.Remove(callback); }

        private void Put(Delegate callback)
        {
            if (!m_callbacks.Contains(callback)) m_callbacks.Add(callback);
        }

        /// <summary>Runs every callback, in the order they were added.</summary>
        public void Call()
        {
            var context = new EventContext { sender = m_owner };
            foreach (Delegate d in m_callbacks.ToArray())
            {
                try
                {
                    if (d is EventCallback0 c0) c0();
                    else ((EventCallback1)d)(context);
                }
                catch (Exception e)
                {
                    EngineLoop.Report(e);
                }
            }
        }
    }
}
