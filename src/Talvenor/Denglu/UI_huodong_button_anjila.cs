/*
 * Gives typed access to the Denglu huodong_button_anjila button: its button controller, three
 * images and the font_qiandao and font_day text fields, all bound by name in ConstructFromXML.
 */
using UnityEngine;
using FairyGUI;

namespace Talvenor.Denglu
{
    public class UI_huodong_button_anjila : GButton
    {
        public Controller m_button;
        public GImage m_n1;
        public GImage m_n2;
        public GImage m_denglu_tb_04;
        public GTextField m_font_qiandao;
        public GTextField m_font_day;
        public const string URL = "ui://jx2h9magpntp1q";

        public UI_huodong_button_anjila()
        {
        }

        public static UI_huodong_button_anjila CreateInstance()
        {
            // The cast only succeeds when UIObjectFactory has this class registered for the item's
            // URL; otherwise FairyGUI creates a plain GButton and the cast throws.
            return (UI_huodong_button_anjila)UIPackage.CreateObject("Denglu", "huodong_button_anjila");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_button = GetController("button");
            m_n1 = (GImage)GetChild("n1");
            m_n2 = (GImage)GetChild("n2");
            m_denglu_tb_04 = (GImage)GetChild("denglu_tb_04");
            m_font_qiandao = (GTextField)GetChild("font_qiandao");
            m_font_day = (GTextField)GetChild("font_day");
        }
    }
}
