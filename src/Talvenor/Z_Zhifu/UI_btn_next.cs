/*
 * Wraps the btn_next button of the Z_Zhifu package, caching the button controller and two images
 * after the GButton base construction. UI_con_pinglun holds an instance as btn_next, which needs
 * Z_ZhifuBinder to have run first.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Z_Zhifu
{
    public class UI_btn_next : GButton
    {
        public Controller m_button;
        public GImage m_n0;
        public GImage m_n1;
        public const string URL = "ui://bw0n3vvvnx9ti";

        public static UI_btn_next CreateInstance()
        {
            return (UI_btn_next)UIPackage.CreateObject("Z_Zhifu", "btn_next");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_button = GetController("button");
            m_n0 = (GImage)GetChild("n0");
            m_n1 = (GImage)GetChild("n1");
        }
    }
}
