/*
 * Binds the fish-farm screen's named parts to typed fields after base construction. These include
 * two controllers, child buttons and counters typed as their Cover subclasses, plain containers
 * and buttons, a touch graph and three transitions. Other code reaches every part through these
 * fields, so renaming a child in the package means changing the matching string here. Each typed
 * child's class must be registered by CoverBinder.BindAll first, or its cast throws.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Cover
{
    /// <summary>
    /// Fish-farm main screen: player info, heart and hammer counters, the farm buttons, the widget
    /// containers laid over the pools and three animations.
    /// </summary>
    public class UI_Main_yuchang : GComponent
    {
        public Controller m_c1;
        public Controller m_c2;
        public UI_con_role m_con_role;
        public UI_btn_free m_free_zuan;
        public UI_yc_cover_button_02 m_yc_cover_button_02;
        public GTextField m_Main_Title_05;
        public GGraph m_eff;
        public GTextField m_font_01;
        public GLoader m_zzq_01;
        public UI_yc_button_00 m_yc_button_00;
        public UI_yc_newbutton_06 m_yc_newbutton_06;
        public UI_yc_canguan m_yc_canguan;
        public UI_yc_yangzhi m_yc_yangzhi;
        public UI_Task_Button_new2 m_Task_Button_new2;
        public UI_yc_heart m_yc_heart;
        public UI_yc_chuizi m_yc_chuizi;
        public UI_btn_recharge m_btn_recharge;
        /// <summary>
        /// These containers are typed only as GComponent, so callers can add or replace widgets
        /// inside them without depending on a specific package class.
        /// </summary>
        public GComponent m_con_Buildclock;
        public GComponent m_con_lockPrompt;
        public GComponent m_con_clock;
        public GComponent m_con_visitRoleProp;
        public GComponent m_con_fishProp;
        public GComponent m_con_levelUp;
        /// <summary>
        /// Plain GButton fields need no registration, since any button item, typed or not,
        /// satisfies these casts.
        /// </summary>
        public GButton m_Main_09;
        public GButton m_Main_19;
        public GButton m_yc_button_01;
        public GButton m_yc_button_02;
        public GButton m_btn_left;
        /// <summary>
        /// Must be a graph in the package; anything else throws on the cast at its lookup.
        /// </summary>
        public GGraph m_graph_touch;
        public Transition m_jiantou;
        public Transition m_shuzi;
        public Transition m_xin;
        public const string URL = "ui://cv7k2m9aycv00";

        public static UI_Main_yuchang CreateInstance()
        {
            return (UI_Main_yuchang)UIPackage.CreateObject("Cover", "Main_yuchang");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Controller and transition names must match the package item exactly. They are
            // matched by string, with no compile-time check.
            m_c1 = GetController("c1");
            m_c2 = GetController("c2");
            // The casts run in field order and do not depend on each other. A failing cast stops
            // construction at that child and leaves the later fields unset.
            m_con_role = (UI_con_role)GetChild("con_role");
            m_free_zuan = (UI_btn_free)GetChild("free_zuan");
            m_yc_cover_button_02 = (UI_yc_cover_button_02)GetChild("yc_cover_button_02");
            m_Main_Title_05 = (GTextField)GetChild("Main_Title_05");
            m_eff = (GGraph)GetChild("eff");
            m_font_01 = (GTextField)GetChild("font_01");
            m_zzq_01 = (GLoader)GetChild("zzq_01");
            m_yc_button_00 = (UI_yc_button_00)GetChild("yc_button_00");
            m_yc_newbutton_06 = (UI_yc_newbutton_06)GetChild("yc_newbutton_06");
            m_yc_canguan = (UI_yc_canguan)GetChild("yc_canguan");
            m_yc_yangzhi = (UI_yc_yangzhi)GetChild("yc_yangzhi");
            m_Task_Button_new2 = (UI_Task_Button_new2)GetChild("Task_Button_new2");
            m_yc_heart = (UI_yc_heart)GetChild("yc_heart");
            m_yc_chuizi = (UI_yc_chuizi)GetChild("yc_chuizi");
            m_btn_recharge = (UI_btn_recharge)GetChild("btn_recharge");
            m_con_Buildclock = (GComponent)GetChild("con_Buildclock");
            m_con_lockPrompt = (GComponent)GetChild("con_lockPrompt");
            m_con_clock = (GComponent)GetChild("con_clock");
            m_con_visitRoleProp = (GComponent)GetChild("con_visitRoleProp");
            m_con_fishProp = (GComponent)GetChild("con_fishProp");
            m_con_levelUp = (GComponent)GetChild("con_levelUp");
            m_Main_09 = (GButton)GetChild("Main_09");
            m_Main_19 = (GButton)GetChild("Main_19");
            m_yc_button_01 = (GButton)GetChild("yc_button_01");
            m_yc_button_02 = (GButton)GetChild("yc_button_02");
            m_btn_left = (GButton)GetChild("btn_left");
            m_graph_touch = (GGraph)GetChild("graph_touch");
            // The three transitions are only fetched here; starting them is left to callers.
            m_jiantou = GetTransition("jiantou");
            m_shuzi = GetTransition("shuzi");
            m_xin = GetTransition("xin");
        }
    }
}
