/*
 * Wraps the Zhifu_main component of the Z_Zhifu package, caching a plain child component and the
 * nested Zhifu_main_1 panel; Z_ZhifuBinder registers both classes, which the cast during
 * construction relies on.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Z_Zhifu
{
    public class UI_Zhifu_main : GComponent
    {
        public GComponent m_n0;
        public UI_Zhifu_main_1 m_Zhifu_main_1;
        public const string URL = "ui://bw0n3vvvsfp95";

        public static UI_Zhifu_main CreateInstance()
        {
            return (UI_Zhifu_main)UIPackage.CreateObject("Z_Zhifu", "Zhifu_main");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_n0 = (GComponent)GetChild("n0");
            m_Zhifu_main_1 = (UI_Zhifu_main_1)GetChild("Zhifu_main_1");
        }
    }
}
