/*
 * Wraps the btn_gold button of the Z_Zhifu package, caching its button controller, three images
 * and a text field after the GButton base construction; UI_con_pinglun holds an instance of it as
 * btn_gold.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Z_Zhifu
{
    public class UI_btn_gold : GButton
    {
        public Controller m_button;
        public GImage m_n0;
        public GImage m_n1;
        public GImage m_n2;
        public GTextField m_n3;
        public const string URL = "ui://bw0n3vvvnx9tl";

        public static UI_btn_gold CreateInstance()
        {
            return (UI_btn_gold)UIPackage.CreateObject("Z_Zhifu", "btn_gold");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_button = GetController("button");
            m_n0 = (GImage)GetChild("n0");
            m_n1 = (GImage)GetChild("n1");
            m_n2 = (GImage)GetChild("n2");
            // Cast to GTextField, so the child named n3 must be a text element in the design or
            // construction throws.
            m_n3 = (GTextField)GetChild("n3");
        }
    }
}
