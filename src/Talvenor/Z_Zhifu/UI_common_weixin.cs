/*
 * Wraps the common_weixin button of the Z_Zhifu package, caching a controller named c1 and four
 * images after the GButton base construction; UI_Zhifu_main_1 holds an instance of it.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Z_Zhifu
{
    public class UI_common_weixin : GButton
    {
        public Controller m_c1;
        public GImage m_n0;
        public GImage m_n2;
        public GImage m_n3;
        public GImage m_n4;
        public const string URL = "ui://bw0n3vvvucbf2";

        public static UI_common_weixin CreateInstance()
        {
            return (UI_common_weixin)UIPackage.CreateObject("Z_Zhifu", "common_weixin");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // GetController returns null when no controller has this name, leaving the field null.
            m_c1 = GetController("c1");
            m_n0 = (GImage)GetChild("n0");
            m_n2 = (GImage)GetChild("n2");
            m_n3 = (GImage)GetChild("n3");
            m_n4 = (GImage)GetChild("n4");
        }
    }
}
