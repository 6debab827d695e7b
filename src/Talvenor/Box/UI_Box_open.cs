/*
 * Gives typed access to Box_open, which contains an embedded UI_Box_ban, three GGraph children and
 * four transitions: t0, t1, OpenPanel and ClosePanel. ConstructFromXML looks each up by name. The
 * cast to UI_Box_ban throws unless BoxBinder.BindAll ran before this component was created.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Box
{
    public class UI_Box_open : GComponent
    {
        public GImage m_n51;
        public GGraph m_graph_box;
        public UI_Box_ban m_Box_ban;
        /// <summary>
        /// The names graph_touch and Graph_boxDown differ in capitalisation, and GetChild compares
        /// names exactly, so both strings must be kept exactly as written.
        /// </summary>
        public GGraph m_graph_touch;
        public GGraph m_Graph_boxDown;
        public Transition m_t0;
        public Transition m_t1;
        public Transition m_OpenPanel;
        public Transition m_ClosePanel;
        public const string URL = "ui://59avd4bhqny440";

        public static UI_Box_open CreateInstance()
        {
            return (UI_Box_open)UIPackage.CreateObject("Box", "Box_open");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_n51 = (GImage)GetChild("n51");
            m_graph_box = (GGraph)GetChild("graph_box");
            m_Box_ban = (UI_Box_ban)GetChild("Box_ban");
            m_graph_touch = (GGraph)GetChild("graph_touch");
            m_Graph_boxDown = (GGraph)GetChild("Graph_boxDown");
            m_t0 = GetTransition("t0");
            m_t1 = GetTransition("t1");
            m_OpenPanel = GetTransition("OpenPanel");
            m_ClosePanel = GetTransition("ClosePanel");
        }
    }
}
