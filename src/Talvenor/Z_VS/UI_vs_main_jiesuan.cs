/*
 * Wraps the vs_main_jiesuan component of the Z_VS package, caching graphs, images, text fields,
 * two nested components and two transitions after the base construction. Its layout repeats the
 * names vs_ban_01 and phb_ban_01. Most fields come from name lookups, but the repeated pair comes
 * from fixed child indices, which ties this class to the child order in the package.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Z_VS
{
    public class UI_vs_main_jiesuan : GComponent
    {
        public GImage m_other_03;
        public GGraph m_n13;
        public GGraph m_n4;
        public GGraph m_n14;
        public GGraph m_n8;
        public GImage m_vs_ban_01;
        public GImage m_phb_ban_01;
        public GImage m_vs_win;
        public GComponent m_phb_ban_00;
        public GTextField m_Main_Title_01;
        public GImage m_vs_ban_01_2;
        public GImage m_phb_ban_01_2;
        public GComponent m_phb_ban_08;
        public GTextField m_Main_Title_02;
        public GImage m_n15;
        public GGraph m_graph_eff;
        public Transition m_OpenPanel;
        public Transition m_OpenPanel_1;
        public const string URL = "ui://qhb9db48qaxsh";

        public static UI_vs_main_jiesuan CreateInstance()
        {
            return (UI_vs_main_jiesuan)UIPackage.CreateObject("Z_VS", "vs_main_jiesuan");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_other_03 = (GImage)GetChild("other_03");
            m_n13 = (GGraph)GetChild("n13");
            m_n4 = (GGraph)GetChild("n4");
            m_n14 = (GGraph)GetChild("n14");
            m_n8 = (GGraph)GetChild("n8");
            // GetChild returns the first child with a given name, so this field and the next get
            // the first vs_ban_01 and phb_ban_01.
            m_vs_ban_01 = (GImage)GetChild("vs_ban_01");
            m_phb_ban_01 = (GImage)GetChild("phb_ban_01");
            m_vs_win = (GImage)GetChild("vs_win");
            m_phb_ban_00 = (GComponent)GetChild("phb_ban_00");
            m_Main_Title_01 = (GTextField)GetChild("Main_Title_01");
            // The second children named vs_ban_01 and phb_ban_01, so they are taken by their index.
            m_vs_ban_01_2 = (GImage)GetChildAt(10);
            // Indices 10 and 11 must remain the positions of the repeated pair. Adding, removing
            // or moving any child before them makes these fields point at other children, or the
            // casts throw when those children are not images.
            m_phb_ban_01_2 = (GImage)GetChildAt(11);
            m_phb_ban_08 = (GComponent)GetChild("phb_ban_08");
            m_Main_Title_02 = (GTextField)GetChild("Main_Title_02");
            m_n15 = (GImage)GetChild("n15");
            m_graph_eff = (GGraph)GetChild("graph_eff");
            m_OpenPanel = GetTransition("OpenPanel");
            m_OpenPanel_1 = GetTransition("OpenPanel_1");
        }
    }
}
