/*
 * Wraps the Denglu huodong_button_gonggao button; ConstructFromXML binds the button and c1
 * controllers, three images and two title text fields by name once the base class has built them.
 */
using UnityEngine;
using FairyGUI;

namespace Talvenor.Denglu
{
    public class UI_huodong_button_gonggao : GButton
    {
        public Controller m_button;
        public Controller m_c1;
        public GImage m_n1;
        public GImage m_n2;
        public GImage m_n5;
        public GTextField m_title_0;
        public GTextField m_title_1;
        public const string URL = "ui://jx2h9magpntp1o";

        public UI_huodong_button_gonggao()
        {
        }

        public static UI_huodong_button_gonggao CreateInstance()
        {
            return (UI_huodong_button_gonggao)UIPackage.CreateObject("Denglu", "huodong_button_gonggao");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_button = GetController("button");
            m_c1 = GetController("c1");
            // Each cast throws InvalidCastException if the named child exists with another type,
            // and yields null if no child has that name.
            m_n1 = (GImage)GetChild("n1");
            m_n2 = (GImage)GetChild("n2");
            m_n5 = (GImage)GetChild("n5");
            m_title_0 = (GTextField)GetChild("title_0");
            m_title_1 = (GTextField)GetChild("title_1");
        }
    }
}
