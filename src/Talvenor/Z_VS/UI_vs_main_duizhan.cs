/*
 * Wraps the vs_main_duizhan component of the Z_VS package as a typed class. Its layout has two
 * matching sides: graph_myMotor, graph_myRole and phb_ban_00 on one, and graph_otherMotor,
 * graph_otherRole and phb_ban_01 on the other. It also holds an effect graph, two icon loaders and
 * the OpenPanel transition, all cached in ConstructFromXML after the base call has created them.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Z_VS
{
    public class UI_vs_main_duizhan : GComponent
    {
        public GImage m_other_03;
        public GGraph m_graph_myMotor;
        public GGraph m_graph_myRole;
        public GComponent m_phb_ban_00;
        public GGraph m_graph_otherMotor;
        public GGraph m_graph_otherRole;
        public GComponent m_phb_ban_01;
        public GImage m_n8;
        public GImage m_n9;
        public GGraph m_graph_eff;
        public GLoader m_loader_icon1;
        public GLoader m_loader_icon;
        public Transition m_OpenPanel;
        public const string URL = "ui://qhb9db48qaxsg";

        public static UI_vs_main_duizhan CreateInstance()
        {
            return (UI_vs_main_duizhan)UIPackage.CreateObject("Z_VS", "vs_main_duizhan");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_other_03 = (GImage)GetChild("other_03");
            m_graph_myMotor = (GGraph)GetChild("graph_myMotor");
            m_graph_myRole = (GGraph)GetChild("graph_myRole");
            // Typed only as GComponent, so whatever class the factory built for this child,
            // callers see the base API unless they cast.
            m_phb_ban_00 = (GComponent)GetChild("phb_ban_00");
            m_graph_otherMotor = (GGraph)GetChild("graph_otherMotor");
            m_graph_otherRole = (GGraph)GetChild("graph_otherRole");
            m_phb_ban_01 = (GComponent)GetChild("phb_ban_01");
            m_n8 = (GImage)GetChild("n8");
            m_n9 = (GImage)GetChild("n9");
            m_graph_eff = (GGraph)GetChild("graph_eff");
            // Each loader is matched by its exact name, so swapping the two names in the design
            // would swap what callers fill.
            m_loader_icon1 = (GLoader)GetChild("loader_icon1");
            m_loader_icon = (GLoader)GetChild("loader_icon");
            m_OpenPanel = GetTransition("OpenPanel");
        }
    }
}
