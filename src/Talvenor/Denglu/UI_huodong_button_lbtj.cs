/*
 * Wraps the Denglu huodong_button_lbtj button; ConstructFromXML fills the button and c1
 * controllers, images n1, n2 and n5, and the title_0 and title_1 text fields.
 */
using UnityEngine;
using FairyGUI;

namespace Talvenor.Denglu
{
    public class UI_huodong_button_lbtj : GButton
    {
        /// <summary>
        /// The controller GButton itself switches for its up, down and selected states; setting its
        /// page directly changes the shown state.
        /// </summary>
        public Controller m_button;
        public Controller m_c1;
        public GImage m_n1;
        public GImage m_n2;
        public GImage m_n5;
        public GTextField m_title_0;
        public GTextField m_title_1;
        public const string URL = "ui://jx2h9magpntp1k";

        public UI_huodong_button_lbtj()
        {
        }

        public static UI_huodong_button_lbtj CreateInstance()
        {
            return (UI_huodong_button_lbtj)UIPackage.CreateObject("Denglu", "huodong_button_lbtj");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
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
