/*
 * Typed face of the ranked screen. CreateInstance makes the item from the Z_phb package, and
 * FairyGUI then runs ConstructFromXML. That method first builds all children, then caches two
 * controllers, text fields, the star row, the buttons, the leaderboard list, the effect graph and
 * four transitions. The typed children (m_n34, m_n32, m_phb_ban_01, m_phb_button_01) depend on
 * their own items being bound to those classes, or their casts throw. Any name missing from the
 * item leaves its field null, so callers should not assume every field is set.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Z_phb
{
    /// <summary>
    /// Ranked screen face: tier and stars, reward and go buttons, leaderboard list and the player card.
    /// </summary>
    public class UI_phb_main_1 : GComponent
    {
        public Controller m_c1;
        public Controller m_c2;
        public GLoader m_zzq_01;
        public GTextField m_font_01;
        public GTextField m_font_04;
        public GTextField m_Main_Title_02;
        public UI_con_stars m_n34;
        public UI_phb_button_06 m_n32;
        public GList m_list_02;
        public UI_phb_ban_01 m_phb_ban_01;
        public UI_phb_button_01 m_phb_button_01;
        public GButton m_phb_button_02;
        public GButton m_phb_button_03;
        public GButton m_phb_button_04;
        public GButton m_phb_button_05;
        public GButton m_yc_cover_button_03;
        public GGraph m_graph_eff;
        public Transition m_OpenPanel;
        public Transition m_ClosePanel;
        public Transition m_t2;
        public Transition m_t3;
        public const string URL = "ui://qsdv89oytq9m1";

        public static UI_phb_main_1 CreateInstance()
        {
            return (UI_phb_main_1)UIPackage.CreateObject("Z_phb", "phb_main_1");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // c1 and c2 are fetched separately, so callers pick each one's page on its own field.
            m_c1 = GetController("c1");
            m_c2 = GetController("c2");
            m_zzq_01 = (GLoader)GetChild("zzq_01");
            m_font_01 = (GTextField)GetChild("font_01");
            m_font_04 = (GTextField)GetChild("font_04");
            m_Main_Title_02 = (GTextField)GetChild("Main_Title_02");
            // m_n34 exposes the star row, so its five UI_phb_stars are reached as
            // m_n34.m_phb_stars_01 and so on.
            m_n34 = (UI_con_stars)GetChild("n34");
            m_n32 = (UI_phb_button_06)GetChild("n32");
            // The list must be a GList; its rows come from whatever item the list is set to use.
            m_list_02 = (GList)GetChild("list_02");
            m_phb_ban_01 = (UI_phb_ban_01)GetChild("phb_ban_01");
            m_phb_button_01 = (UI_phb_button_01)GetChild("phb_button_01");
            m_phb_button_02 = (GButton)GetChild("phb_button_02");
            m_phb_button_03 = (GButton)GetChild("phb_button_03");
            m_phb_button_04 = (GButton)GetChild("phb_button_04");
            m_phb_button_05 = (GButton)GetChild("phb_button_05");
            m_yc_cover_button_03 = (GButton)GetChild("yc_cover_button_03");
            m_graph_eff = (GGraph)GetChild("graph_eff");
            // Transitions are fetched by name like the children; calling Play on one whose name is
            // absent throws a NullReferenceException.
            m_OpenPanel = GetTransition("OpenPanel");
            m_ClosePanel = GetTransition("ClosePanel");
            m_t2 = GetTransition("t2");
            m_t3 = GetTransition("t3");
        }
    }
}
