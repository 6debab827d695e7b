// Stand-in for FairyGUI: GObject and the simple widgets. Nothing is drawn: each object keeps the
// state the game sets (position, size, visibility, text, url, value) so the UI tree can be printed
// and clicked through.
using System.Globalization;
using System.Text;
using UnityEngine;

namespace FairyGUI
{
    /// <summary>
    /// Keeps each widget's state as plain properties, with children reached through parent and a
    /// display gear checked against the parent's controller pages; Describe turns an object into
    /// one line of the printed tree, and subclasses add their url, shown object or progress value.
    /// </summary>
    public class GObject : EventDispatcher
    {
        public string name = "";
        public GComponent parent { get; internal set; }
        public bool isDisposed { get; private set; }

        public float x { get; set; }
        public float y { get; set; }
        public float width { get; set; } = 100;
        public float height { get; set; } = 100;
        public float scaleX { get; set; } = 1;
        public bool visible { get; set; } = true;
        public bool grayed { get; set; }

        internal string m_gearController;
        internal int[] m_gearPages;
        private int m_sortingOrder;
        private EventListener m_onClick;
        private DisplayObject m_displayObject;

        public Vector3 position
        {
            get { return new Vector3(x, y, 0); }
            set { SetPosition(value.x, value.y, value.z); }
        }

        /// <summary>
        /// The z argument is dropped and position always reads z as 0, unlike FairyGUI's GObject,
        /// which keeps a z coordinate.
        /// </summary>
        public void SetPosition(float xv, float yv, float zv)
        {
            x = xv;
            y = yv;
        }

        /// <summary>Children of a component are kept in ascending sorting order.</summary>
        public int sortingOrder
        {
            get { return m_sortingOrder; }
            set
            {
                m_sortingOrder = value;
                parent?.SortChildren();
            }
        }

        public virtual string text
        {
            get { return null; }
            set { }
        }

        public EventListener onClick { get { return m_onClick ?? (m_onClick = new EventListener(this)); } }

        public DisplayObject displayObject
        {
            get { return m_displayObject ?? (m_displayObject = new DisplayObject { gOwner = this }); }
            internal set { m_displayObject = value; }
        }

        public GImage asImage { get { return this as GImage; } }
        public GLoader asLoader { get { return this as GLoader; } }
        public GGraph asGraph { get { return this as GGraph; } }
        public GComponent asCom { get { return this as GComponent; } }

        /// <summary>The point in the root's coordinates (positions only; nothing is scaled).</summary>
        public Vector2 LocalToGlobal(Vector2 pt)
        {
            for (GObject o = this; o != null && !(o is GRoot); o = o.parent) pt = new Vector2(pt.x + o.x, pt.y + o.y);
            return pt;
        }

        /// <summary>Visible, and on a page of its display gear's controller when it has one.</summary>
        internal bool shown
        {
            get
            {
                if (!visible) return false;
                Controller c = m_gearController == null ? null : parent?.GetController(m_gearController);
                return c == null || System.Array.IndexOf(m_gearPages, c.selectedIndex) >= 0;
            }
        }

        public bool onStage
        {
            get
            {
                GObject o = this;
                while (o.parent != null) o = o.parent;
                return o is GRoot;
            }
        }

        public virtual void Dispose()
        {
            if (isDisposed) return;
            isDisposed = true;
            parent?.RemoveChild(this);
            m_displayObject?.Dispose();
        }

        /// <summary>One line of the printed UI tree: the type and the state worth seeing.</summary>
        internal virtual void Describe(StringBuilder sb)
        {
            sb.Append(' ').Append(GetType().Name);
            if (!string.IsNullOrEmpty(text)) sb.Append(" \"").Append(text).Append('"');
            if (grayed) sb.Append(" grayed");
            if (x != 0 || y != 0) sb.Append(" at ").Append(x.ToString("0.#", CultureInfo.InvariantCulture)).Append(',').Append(y.ToString("0.#", CultureInfo.InvariantCulture));
        }
    }

    public class GImage : GObject { }

    public class GMovieClip : GObject { }

    public class GTextField : GObject
    {
        private string m_text = "";

        public override string text
        {
            get { return m_text; }
            set { m_text = value ?? ""; }
        }

        public Color color { get; set; } = Color.white;
    }

    public class GRichTextField : GTextField { }

    public class GTextInput : GTextField { }

    public class GLoader : GObject
    {
        public string url { get; set; }

        internal override void Describe(StringBuilder sb)
        {
            base.Describe(sb);
            if (url == null) return;
            PackageItem item = UIPackage.GetItemByURL(url);
            sb.Append(" url=").Append(url);
            if (item != null) sb.Append(" (").Append(item.owner.name).Append('/').Append(item.name).Append(')');
        }
    }

    public class GGraph : GObject
    {
        /// <summary>Shows a native object in this graph; an object shown before is disposed.</summary>
        public void SetNativeObject(DisplayObject obj)
        {
            DisplayObject old = displayObject;
            displayObject = obj;
            obj.gOwner = this;
            if (old != obj) old.Dispose();
        }

        internal override void Describe(StringBuilder sb)
        {
            base.Describe(sb);
            if (displayObject is GoWrapper w && w.wrapTarget != null) sb.Append(" shows ").Append(w.wrapTarget.name);
        }
    }

    public class GButton : GComponent
    {
        private string m_title = "";

        public override string text
        {
            get { return m_title; }
            set { m_title = value ?? ""; }
        }
    }

    public class GProgressBar : GComponent
    {
        public double max { get; set; } = 100;
        public double value { get; set; }

        internal override void Describe(StringBuilder sb)
        {
            base.Describe(sb);
            sb.Append(" value=").Append(value.ToString("0.#", CultureInfo.InvariantCulture)).Append('/').Append(max.ToString("0.#", CultureInfo.InvariantCulture));
        }
    }
}
