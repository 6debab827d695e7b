/*
 * Wraps the Denglu huodong_button_cz button: ConstructFromXML binds two controllers, button and
 * c1, three images and the title_0 and title_1 text fields.
 */
using UnityEngine;
using FairyGUI;

namespace Talvenor.Denglu
{
    public class UI_huodong_button_cz : GButton
    {
        public Controller m_button;
        public Controller m_c1;
        public GImage m_n1;
        public GImage m_n2;
        public GTextField m_title_0;
        public GTextField m_title_1;
        public GImage m_n5;
        public const string URL = "ui://jx2h9magpntp1g";

        public UI_huodong_button_cz()
        {
        }

        public static UI_huodong_button_cz CreateInstance()
        {
            return (UI_huodong_button_cz)UIPackage.CreateObject("Denglu", "huodong_button_cz");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            // Runs first because it creates the children and controllers; GetChild and
            // GetController called before it would find nothing.
            base.ConstructFromXML(xml);

            m_button = GetController("button");
            // Null if the component defines no controller named c1.
            m_c1 = GetController("c1");
            m_n1 = (GImage)GetChild("n1");
            m_n2 = (GImage)GetChild("n2");
            m_title_0 = (GTextField)GetChild("title_0");
            m_title_1 = (GTextField)GetChild("title_1");
            m_n5 = (GImage)GetChild("n5");
        }
    }
}
