/*
 * Wraps the Denglu huodong_button_vip button, binding only its button controller and the n1 and n2
 * images during ConstructFromXML.
 */
using UnityEngine;
using FairyGUI;

namespace Talvenor.Denglu
{
    public class UI_huodong_button_vip : GButton
    {
        public Controller m_button;
        public GImage m_n1;
        public GImage m_n2;
        public const string URL = "ui://jx2h9magm58w2t";

        public UI_huodong_button_vip()
        {
        }

        public static UI_huodong_button_vip CreateInstance()
        {
            return (UI_huodong_button_vip)UIPackage.CreateObject("Denglu", "huodong_button_vip");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // The same controller GButton uses for its visual states.
            m_button = GetController("button");
            m_n1 = (GImage)GetChild("n1");
            m_n2 = (GImage)GetChild("n2");
        }
    }
}
