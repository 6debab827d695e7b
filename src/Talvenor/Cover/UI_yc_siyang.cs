/*
 * Component subclass for a card with one controller and eleven named children: a loader, five text
 * fields, two UI_Fish_up children, two plain components and a graph. ConstructFromXML looks each
 * one up after the base step and stores it for callers to fill. A missing name leaves its field
 * null.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Cover
{
    /// <summary>
    /// Fish upgrade card: fish icon and name, output before and after, the two upgrade buttons, the
    /// output items and the level pips.
    /// </summary>
    public class UI_yc_siyang : GComponent
    {
        public Controller m_c1;
        public GLoader m_zzq_fish;
        public GTextField m_Aquariu_Eject_01_01;
        public GTextField m_Aquariu_Eject_01_02;
        public GTextField m_Aquariu_Eject_01_05;
        public GTextField m_font_before;
        public GTextField m_font_after;
        public UI_Fish_up m_n16;
        public UI_Fish_up m_n17;
        /// <summary>
        /// list_wupin is typed as GComponent, not GList, so list calls need a further cast, which
        /// works only if the package item is a list.
        /// </summary>
        public GComponent m_list_wupin;
        public GComponent m_Up_01;
        public GGraph m_eff;
        public const string URL = "ui://cv7k2m9aycv11";

        public static UI_yc_siyang CreateInstance()
        {
            return (UI_yc_siyang)UIPackage.CreateObject("Cover", "yc_siyang");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_c1 = GetController("c1");
            m_zzq_fish = (GLoader)GetChild("zzq_fish");
            m_Aquariu_Eject_01_01 = (GTextField)GetChild("Aquariu_Eject_01_01");
            m_Aquariu_Eject_01_02 = (GTextField)GetChild("Aquariu_Eject_01_02");
            m_Aquariu_Eject_01_05 = (GTextField)GetChild("Aquariu_Eject_01_05");
            m_font_before = (GTextField)GetChild("font_before");
            m_font_after = (GTextField)GetChild("font_after");
            // n16 and n17 must be built as UI_Fish_up; a child of another type makes this cast
            // throw InvalidCastException during construction.
            m_n16 = (UI_Fish_up)GetChild("n16");
            m_n17 = (UI_Fish_up)GetChild("n17");
            m_list_wupin = (GComponent)GetChild("list_wupin");
            m_Up_01 = (GComponent)GetChild("Up_01");
            m_eff = (GGraph)GetChild("eff");
        }
    }
}
