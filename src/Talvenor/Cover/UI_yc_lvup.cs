/*
 * Component subclass that holds two controllers, two text fields, three buttons and two
 * transitions, all fetched by name in ConstructFromXML after the base step. Callers drive state
 * through the controllers and play the transitions. Every field is null until construction runs.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Cover
{
    /// <summary>
    /// Building upgrade badge over a pool: hammer and gold costs, the upgrade buttons and two state
    /// controllers.
    /// </summary>
    public class UI_yc_lvup : GComponent
    {
        public Controller m_c1;
        public Controller m_c2;
        public GTextField m_Title_01;
        public GTextField m_gold_num;
        public GButton m_yc_newbutton_04;
        public GButton m_yc_newbutton_03;
        public UI_yc_cover_button_01 m_yc_cover_button_01;
        public Transition m_t0;
        public Transition m_t1;
        public const string URL = "ui://cv7k2m9aycv02";

        public static UI_yc_lvup CreateInstance()
        {
            return (UI_yc_lvup)UIPackage.CreateObject("Cover", "yc_lvup");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_c1 = GetController("c1");
            m_c2 = GetController("c2");
            m_Title_01 = (GTextField)GetChild("Title_01");
            m_gold_num = (GTextField)GetChild("gold_num");
            m_yc_newbutton_04 = (GButton)GetChild("yc_newbutton_04");
            m_yc_newbutton_03 = (GButton)GetChild("yc_newbutton_03");
            // This child is cast to UI_yc_cover_button_01 rather than GButton, so it must be built
            // as that registered subclass; its own t0 is then reachable through this field.
            m_yc_cover_button_01 = (UI_yc_cover_button_01)GetChild("yc_cover_button_01");
            m_t0 = GetTransition("t0");
            m_t1 = GetTransition("t1");
        }
    }
}
