/*
 * Wraps the Denglu huodong_button_yxgg button; like the rchd button it binds no text fields, only
 * the button and c1 controllers and five images, n1, n2, n5, n6 and n7.
 */
using UnityEngine;
using FairyGUI;

namespace Talvenor.Denglu
{
    public class UI_huodong_button_yxgg : GButton
    {
        public Controller m_button;
        public Controller m_c1;
        public GImage m_n1;
        public GImage m_n2;
        public GImage m_n5;
        public GImage m_n6;
        public GImage m_n7;
        public const string URL = "ui://jx2h9magr1dl1b";

        public UI_huodong_button_yxgg()
        {
        }

        public static UI_huodong_button_yxgg CreateInstance()
        {
            return (UI_huodong_button_yxgg)UIPackage.CreateObject("Denglu", "huodong_button_yxgg");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            // Builds the children and controllers first; the GetChild and GetController calls
            // below depend on it.
            base.ConstructFromXML(xml);

            m_button = GetController("button");
            m_c1 = GetController("c1");
            m_n1 = (GImage)GetChild("n1");
            m_n2 = (GImage)GetChild("n2");
            m_n5 = (GImage)GetChild("n5");
            m_n6 = (GImage)GetChild("n6");
            m_n7 = (GImage)GetChild("n7");
        }
    }
}
