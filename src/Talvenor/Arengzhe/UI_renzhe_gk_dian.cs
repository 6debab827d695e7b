/*
 * Gives typed access to one UI_renzhe_gk_dian, the item repeated thirty times in UI_renzhe_gk_ban.
 * ConstructFromXML stores its controller, two UI_renzhe_button_dian children, a UI_renzhe_stars
 * child, a text field and a transition by name, once FairyGUI has built the children.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Arengzhe
{
    public class UI_renzhe_gk_dian : GComponent
    {
        public Controller m_c1;
        public UI_renzhe_button_dian m_renzhe_button_dian_01;
        public UI_renzhe_button_dian m_renzhe_button_dian_02;
        public UI_renzhe_stars m_renzhe_stars;
        public GTextField m_font_num;
        public Transition m_t0;
        public const string URL = "ui://31hfa3d1io8dn";

        public static UI_renzhe_gk_dian CreateInstance()
        {
            return (UI_renzhe_gk_dian)UIPackage.CreateObject("Arengzhe", "renzhe_gk_dian");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // GetController and GetTransition return null for an absent name, so a renamed
            // controller or transition shows up later as a null field rather than failing here.
            m_c1 = GetController("c1");
            m_renzhe_button_dian_01 = (UI_renzhe_button_dian)GetChild("renzhe_button_dian_01");
            m_renzhe_button_dian_02 = (UI_renzhe_button_dian)GetChild("renzhe_button_dian_02");
            m_renzhe_stars = (UI_renzhe_stars)GetChild("renzhe_stars");
            m_font_num = (GTextField)GetChild("font_num");
            m_t0 = GetTransition("t0");
        }
    }
}
