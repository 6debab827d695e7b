/*
 * Wraps the Denglu huodong_button_qdjl button: CreateInstance builds it from the package, FairyGUI
 * calls ConstructFromXML during that build, and the override caches two controllers, three images
 * and two text fields.
 */
using UnityEngine;
using FairyGUI;

namespace Talvenor.Denglu
{
    public class UI_huodong_button_qdjl : GButton
    {
        public Controller m_button;
        public Controller m_c1;
        public GImage m_n1;
        public GImage m_n2;
        public GImage m_n5;
        public GTextField m_title_0;
        public GTextField m_title_1;
        public const string URL = "ui://jx2h9magpntp1j";

        public UI_huodong_button_qdjl()
        {
        }

        public static UI_huodong_button_qdjl CreateInstance()
        {
            return (UI_huodong_button_qdjl)UIPackage.CreateObject("Denglu", "huodong_button_qdjl");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            // Must precede the lookups, since this base call is what creates the children and
            // controllers they search.
            base.ConstructFromXML(xml);

            m_button = GetController("button");
            m_c1 = GetController("c1");
            m_n1 = (GImage)GetChild("n1");
            m_n2 = (GImage)GetChild("n2");
            m_n5 = (GImage)GetChild("n5");
            m_title_0 = (GTextField)GetChild("title_0");
            m_title_1 = (GTextField)GetChild("title_1");
        }
    }
}
