// Stand-in for FairyGUI: components, lists, scroll panes, controllers and transitions.
// A transition takes the time its view gives; its completion callback runs from a later frame,
// never inside Play, so a callback that plays the transition again does not recurse.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using FairyGUI.Utils;
using UnityEngine;

namespace FairyGUI
{
    public class GComponent : GObject
    {
        internal readonly List<GObject> m_children = new List<GObject>();
        internal readonly List<Controller> m_controllers = new List<Controller>();
        internal readonly List<Transition> m_transitions = new List<Transition>();
        private ScrollPane m_scrollPane;

        public bool opaque { get; set; }
        public int numChildren { get { return m_children.Count; } }
        public ScrollPane scrollPane { get { return m_scrollPane ?? (m_scrollPane = new ScrollPane()); } }

        /// <summary>Runs once the component's children, controllers and transitions exist.</summary>
        public virtual void ConstructFromXML(XML xml) { }

        /// <summary>Runs every frame while the component is on the stage.</summary>
        protected virtual void OnUpdate() { }

        public GObject AddChild(GObject child) { return AddChildAt(child, m_children.Count); }

        public GObject AddChildAt(GObject child, int index)
        {
            child.parent?.RemoveChild(child);
            child.parent = this;
            m_children.Insert(Math.Min(index, m_children.Count), child);
            SortChildren();
            return child;
        }

        public GObject RemoveChild(GObject child)
        {
            if (m_children.Remove(child)) child.parent = null;
            return child;
        }

        public void RemoveChildren()
        {
            foreach (GObject child in m_children.ToArray()) RemoveChild(child);
        }

        public GObject GetChild(string name) { return m_children.FirstOrDefault(c => c.name == name); }
        public GObject GetChildAt(int index) { return m_children[index]; }
        public GObject[] GetChildren() { return m_children.ToArray(); }
        public Controller GetController(string name) { return m_controllers.FirstOrDefault(c => c.name == name); }
        public Transition GetTransition(string name) { return m_transitions.FirstOrDefault(t => t.name == name); }

        internal void SortChildren()
        {
            List<GObject> sorted = m_children.OrderBy(c => c.sortingOrder).ToList();
            m_children.Clear();
            m_children.AddRange(sorted);
        }

        /// <summary>The topmost shown list under a point in the root's coordinates, or null.</summary>
        internal GList ListAt(Vector2 pt)
        {
            GList found = null;
            foreach (GObject child in m_children)
            {
                if (!child.shown || !(child is GComponent c)) continue;
                Vector2 p = child.LocalToGlobal(Vector2.zero);
                if (child is GList list && pt.x >= p.x && pt.y >= p.y && pt.x < p.x + list.width && pt.y < p.y + list.height)
                    found = list;
                found = c.ListAt(pt) ?? found;
            }
            return found;
        }

        internal void Tick()
        {
            // As in the engine's own updates, game code that throws here is reported and the frame
            // goes on.
            try
            {
                OnUpdate();
            }
            catch (Exception e)
            {
                EngineLoop.Report(e);
            }
            foreach (GObject child in m_children.ToArray())
                if (child is GComponent c && !c.isDisposed) c.Tick();
        }

        public override void Dispose()
        {
            if (isDisposed) return;
            foreach (GObject child in m_children.ToArray()) child.Dispose();
            foreach (Transition t in m_transitions) t.Stop();
            base.Dispose();
        }

        internal override void Describe(StringBuilder sb)
        {
            base.Describe(sb);
            foreach (Controller c in m_controllers)
                sb.Append(' ').Append(c.name).Append('=').Append(c.selectedIndex).Append('/').Append(c.pageCount);
            foreach (Transition t in m_transitions)
                if (t.playing) sb.Append(" playing:").Append(t.name);
            if (m_scrollPane != null) sb.Append(" scrollY=").Append(m_scrollPane.percY.ToString("0.##", CultureInfo.InvariantCulture));
        }
    }

    public class GList : GComponent
    {
        public string defaultItem;
        public ListItemRenderer itemRenderer;
        public bool scrollItemToViewOnClick = true;
        /// <summary>Every item is made anyway, so nothing changes.</summary>
        public void SetVirtual() { }

        /// <summary>Makes that many items of the default item and renders each through itemRenderer.</summary>
        public int numItems
        {
            get { return numChildren; }
            set
            {
                while (numChildren > value) GetChildAt(numChildren - 1).Dispose();
                while (numChildren < value) AddChild(UIPackage.CreateObjectFromURL(defaultItem));
                if (itemRenderer == null) return;
                for (int i = 0; i < value; i++) itemRenderer(i, GetChildAt(i));
            }
        }
    }

    /// <summary>A vertical scroll: a drag the list's full height scrolls it from one end to the other.</summary>
    public class ScrollPane : EventDispatcher
    {
        private float m_percY;
        private EventListener m_onScroll;

        public EventListener onScroll { get { return m_onScroll ?? (m_onScroll = new EventListener(this)); } }

        public float percY
        {
            get { return m_percY; }
            set
            {
                m_percY = Mathf.Clamp01(value);
                m_onScroll?.Call();
            }
        }

        public void ScrollBottom() { percY = 1; }
    }

    public class Controller : EventDispatcher
    {
        public string name { get; }
        public int pageCount { get; }
        private int m_selectedIndex;

        internal Controller(string name, int pageCount)
        {
            this.name = name;
            this.pageCount = pageCount;
        }

        public int selectedIndex
        {
            get { return m_selectedIndex; }
            set
            {
                if (value < 0 || value >= pageCount)
                    throw new IndexOutOfRangeException("Controller " + name + " has no page " + value);
                m_selectedIndex = value;
            }
        }
    }

    public class Transition
    {
        public string name { get; }
        private readonly GComponent m_owner;
        private readonly float m_duration;
        private float m_elapsed;
        private PlayCompleteCallback m_onComplete;

        internal Transition(GComponent owner, string name, float duration)
        {
            m_owner = owner;
            this.name = name;
            m_duration = duration;
        }

        public bool playing { get; private set; }

        public void Play() { Play(null); }

        /// <summary>Starts from the beginning; a play in progress ends without its callback.</summary>
        public void Play(PlayCompleteCallback onComplete)
        {
            m_onComplete = onComplete;
            m_elapsed = 0;
            playing = true;
            Stage.inst.AddPlaying(this);
        }

        public void PlayReverse(PlayCompleteCallback onComplete) { Play(onComplete); }

        public void Stop()
        {
            playing = false;
            m_onComplete = null;
        }

        /// <summary>Advances the play; false once it is over.</summary>
        internal bool Tick(float dt)
        {
            if (!playing) return false;
            if (m_owner.isDisposed) { Stop(); return false; }
            m_elapsed += dt;
            if (m_elapsed < m_duration) return true;
            playing = false;
            PlayCompleteCallback callback = m_onComplete;
            m_onComplete = null;
            callback?.Invoke();
            return playing;
        }
    }

    public class GRoot : GComponent
    {
        private static GRoot s_inst;

        public static GRoot inst
        {
            get
            {
                if (s_inst == null)
                {
                    s_inst = new GRoot { name = "GRoot" };
                    Stage.inst.root = s_inst;
                }
                return s_inst;
            }
        }

        public float viewWidth { get { return Screen.width; } }
        public float viewHeight { get { return Screen.height; } }

        /// <summary>
        /// The UI tree as text, one object a line, panels first in drawing order: name, type, text,
        /// controller pages, loader urls, progress, a position away from the parent's origin. Hidden
        /// objects show "(hidden)" without their children; images are left out unless placed.
        /// </summary>
        public string Dump()
        {
            var sb = new StringBuilder();
            foreach (GObject child in m_children) DumpTree(sb, child, 0, m_children.IndexOf(child));
            return sb.ToString();
        }

        private static void DumpTree(StringBuilder sb, GObject o, int depth, int index)
        {
            if (o is GImage && o.x == 0 && o.y == 0) return;
            sb.Append(' ', depth * 2).Append(o.name.Length > 0 ? o.name : "#" + index);
            if (!o.shown)
            {
                sb.Append(" (hidden)\n");
                return;
            }
            o.Describe(sb);
            sb.Append('\n');
            if (o is GComponent c)
                for (int i = 0; i < c.m_children.Count; i++) DumpTree(sb, c.m_children[i], depth + 1, i);
        }

        /// <summary>
        /// The object at a path of child names from the root, such as "BoxPanel/Chest_08"; "#3" is
        /// the child at index 3. Null when a part is missing.
        /// </summary>
        public GObject Find(string path)
        {
            GObject o = this;
            foreach (string part in path.Split('/'))
            {
                var c = o as GComponent;
                if (c == null) return null;
                o = part.StartsWith("#") && int.TryParse(part.Substring(1), out int i)
                    ? (i < c.numChildren ? c.GetChildAt(i) : null)
                    : c.GetChild(part);
                if (o == null) return null;
            }
            return o;
        }

        /// <summary>
        /// Taps the object at the path: its click listeners run, then those of each parent (clicks
        /// bubble). A missing or hidden object cannot be tapped.
        /// </summary>
        public void Click(string path)
        {
            GObject target = Find(path);
            if (target == null) throw new InvalidOperationException("No UI object at " + path);
            for (GObject o = target; o != null; o = o.parent)
                if (!o.shown) throw new InvalidOperationException(path + " cannot be tapped: " + o.name + " is hidden");
            for (GObject o = target; o != null && !(o is GRoot); o = o.parent) o.onClick.Call();
        }
    }
}
