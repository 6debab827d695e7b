/*
 * Wraps the phb_ban_01 component of the Z_phb package as a typed class. ConstructFromXML lets the
 * base call build the children, then caches the c1 controller, images, text fields and loaders by
 * name, and finally a nested UI_phb_ban_00_1. One repeated child name forces a lookup by index,
 * which ties that field to the child order in the design.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Z_phb
{
    public class UI_phb_ban_01 : GComponent
    {
        public Controller m_c1;
        public GImage m_phb_ban_02;
        public GImage m_n21;
        public GImage m_n2;
        public GImage m_n24;
        public GImage m_n19;
        public GImage m_n8;
        public GTextField m_font_01;
        public GImage m_n20;
        public GTextField m_font_02;
        public GTextField m_Main_Title_01;
        public GImage m_n22;
        public GTextField m_Main_Title_02;
        public GTextField m_Main_Title_03;
        public GImage m_n23;
        public GLoader m_zzq_01;
        public GLoader m_zzq_02;
        public GTextField m_font_03;
        public GTextField m_font_03_2;
        public UI_phb_ban_00_1 m_phb_ban_00;
        public const string URL = "ui://qsdv89oytq9lx";

        public static UI_phb_ban_01 CreateInstance()
        {
            return (UI_phb_ban_01)UIPackage.CreateObject("Z_phb", "phb_ban_01");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_c1 = GetController("c1");
            m_phb_ban_02 = (GImage)GetChild("phb_ban_02");
            m_n21 = (GImage)GetChild("n21");
            m_n2 = (GImage)GetChild("n2");
            m_n24 = (GImage)GetChild("n24");
            m_n19 = (GImage)GetChild("n19");
            m_n8 = (GImage)GetChild("n8");
            m_font_01 = (GTextField)GetChild("font_01");
            m_n20 = (GImage)GetChild("n20");
            m_font_02 = (GTextField)GetChild("font_02");
            m_Main_Title_01 = (GTextField)GetChild("Main_Title_01");
            m_n22 = (GImage)GetChild("n22");
            m_Main_Title_02 = (GTextField)GetChild("Main_Title_02");
            m_Main_Title_03 = (GTextField)GetChild("Main_Title_03");
            m_n23 = (GImage)GetChild("n23");
            m_zzq_01 = (GLoader)GetChild("zzq_01");
            m_zzq_02 = (GLoader)GetChild("zzq_02");
            // GetChild returns the first child named font_03, so this field holds the first of the
            // two.
            m_font_03 = (GTextField)GetChild("font_03");
            // The second child named font_03, so it is taken by its index.
            m_font_03_2 = (GTextField)GetChildAt(17);
            // The child is named phb_ban_00 yet cast to UI_phb_ban_00_1, so the design must use
            // the phb_ban_00_1 item here and that class must be bound.
            m_phb_ban_00 = (UI_phb_ban_00_1)GetChild("phb_ban_00");
        }
    }
}
