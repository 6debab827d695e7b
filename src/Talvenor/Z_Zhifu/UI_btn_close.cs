/*
 * Wraps the btn_close button of the Z_Zhifu package as a typed class. The GButton base
 * construction sets up the press behaviour and its button controller, which is then cached along
 * with two images, and Z_ZhifuBinder maps its URL to this class.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Z_Zhifu
{
    public class UI_btn_close : GButton
    {
        public Controller m_button;
        public GImage m_n0;
        public GImage m_n1;
        public const string URL = "ui://bw0n3vvvf7k6e";

        public static UI_btn_close CreateInstance()
        {
            return (UI_btn_close)UIPackage.CreateObject("Z_Zhifu", "btn_close");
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
