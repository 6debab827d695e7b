/*
 * Wraps the common_zhifubao button of the Z_Zhifu package, built like UI_common_weixin: after the
 * GButton base construction it caches the c1 controller and four images.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Z_Zhifu
{
    public class UI_common_zhifubao : GButton
    {
        public Controller m_c1;
        public GImage m_n1;
        public GImage m_n2;
        public GImage m_n3;
        public GImage m_n4;
        public const string URL = "ui://bw0n3vvvucbf3";

        public static UI_common_zhifubao CreateInstance()
        {
            return (UI_common_zhifubao)UIPackage.CreateObject("Z_Zhifu", "common_zhifubao");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_c1 = GetController("c1");
            // The images here are n1 to n4, while UI_common_weixin uses n0, n2, n3 and n4, so code
            // treating both buttons alike must use each class's own fields.
            m_n1 = (GImage)GetChild("n1");
            m_n2 = (GImage)GetChild("n2");
            m_n3 = (GImage)GetChild("n3");
            m_n4 = (GImage)GetChild("n4");
        }
    }
}
