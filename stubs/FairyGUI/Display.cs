// Stand-in for FairyGUI: the display objects under the widgets, the stage that runs the UI on the
// engine's frames (transitions, OnUpdate) and takes touches (a finger dragged over a list scrolls
// it), GoWrapper for 3D objects shown in a graph, and the pinch gesture. A driver moves fingers with
// TouchMove/TouchEnd and pinches with PinchGesture.Pinch.
using System.Collections.Generic;
using UnityEngine;

namespace FairyGUI
{
    public class DisplayObject : EventDispatcher
    {
        internal GObject gOwner;
        private EventListener m_onTouchMove;
        private EventListener m_onTouchEnd;

        public EventListener onTouchMove { get { return m_onTouchMove ?? (m_onTouchMove = new EventListener(this)); } }
        public EventListener onTouchEnd { get { return m_onTouchEnd ?? (m_onTouchEnd = new EventListener(this)); } }

        /// <summary>Places the owner's display directly (on screen coordinates for a root's child).</summary>
        public void SetPosition(float xv, float yv, float zv)
        {
            gOwner?.SetPosition(xv, yv, zv);
        }

        public virtual void Dispose() { }
    }

    public class Container : DisplayObject { }

    /// <summary>Holds a 3D GameObject in a graph; disposing it destroys the object.</summary>
    public class GoWrapper : DisplayObject
    {
        public GameObject wrapTarget { get; private set; }

        public GoWrapper(GameObject go) { wrapTarget = go; }

        public override void Dispose()
        {
            if (wrapTarget != null) Object.Destroy(wrapTarget);
            wrapTarget = null;
        }
    }

    public class Stage : Container
    {
        private static Stage s_inst;
        private readonly List<Transition> m_playing = new List<Transition>();
        private GList m_dragged;
        internal GRoot root;

        public static Stage inst
        {
            get
            {
                if (s_inst == null)
                {
                    s_inst = new Stage();
                    EngineLoop.onUpdate += s_inst.Update;
                    EngineLoop.onReset += s_inst.Reset;
                }
                return s_inst;
            }
        }

        internal void AddPlaying(Transition t)
        {
            if (!m_playing.Contains(t)) m_playing.Add(t);
        }

        private void Update()
        {
            foreach (Transition t in m_playing.ToArray())
            {
                bool going;
                try
                {
                    going = t.Tick(Time.deltaTime);
                }
                catch (System.Exception e)
                {
                    EngineLoop.Report(e);
                    going = false;
                }
                if (!going && !t.playing) m_playing.Remove(t);
            }
            root?.Tick();
        }

        private void Reset()
        {
            m_playing.Clear();
            m_dragged = null;
            if (root != null) root.RemoveChildren();
            PinchGesture.s_all.Clear();
        }

        /// <summary>
        /// Puts fingers at these screen points and sends a touch move. A finger put down over a list
        /// drags it: as it moves, the list scrolls and sends its scroll event.
        /// </summary>
        public void TouchMove(params Vector2[] fingers)
        {
            if (fingers.Length == 1 && Input.touchCount == 0)
                m_dragged = root?.ListAt(new Vector2(fingers[0].x, Screen.height - fingers[0].y));
            else if (fingers.Length == 1 && m_dragged != null && !m_dragged.isDisposed)
                m_dragged.scrollPane.percY += (fingers[0].y - Input.touches[0].position.y) / m_dragged.height;
            Input.SetTouches(fingers);
            onTouchMove.Call();
        }

        /// <summary>Sends a touch end, then lifts every finger (Unity still counts a lifting finger).</summary>
        public void TouchEnd()
        {
            onTouchEnd.Call();
            Input.SetTouches();
            m_dragged = null;
        }
    }

    public class PinchGesture : EventDispatcher
    {
        internal static readonly List<PinchGesture> s_all = new List<PinchGesture>();
        private EventListener m_onAction;

        public GObject host { get; }
        public float delta;

        public PinchGesture(GObject host)
        {
            this.host = host;
            s_all.Add(this);
        }

        public EventListener onAction { get { return m_onAction ?? (m_onAction = new EventListener(this)); } }

        /// <summary>A two-finger pinch over the stage: each gesture whose host is shown gets onAction.</summary>
        public static void Pinch(float delta)
        {
            foreach (PinchGesture g in s_all.ToArray())
            {
                if (g.host.isDisposed || !g.host.onStage) continue;
                g.delta = delta;
                g.m_onAction?.Call();
            }
        }
    }
}
