/*
 * Wraps the con_pinglun component of the Z_Zhifu package. ConstructFromXML caches two images, the
 * typed btn_next and btn_gold buttons and the ani transition; UI_PL_main holds this component as
 * con_pinglun.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Z_Zhifu
{
    public class UI_con_pinglun : GComponent
    {
        public GImage m_n0;
        public GImage m_n3;
        public UI_btn_next m_btn_next;
        public UI_btn_gold m_btn_gold;
        public Transition m_ani;
        public const string URL = "ui://bw0n3vvvnx9tj";

        public static UI_con_pinglun CreateInstance()
        {
            return (UI_con_pinglun)UIPackage.CreateObject("Z_Zhifu", "con_pinglun");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_n0 = (GImage)GetChild("n0");
            m_n3 = (GImage)GetChild("n3");
            m_btn_next = (UI_btn_next)GetChild("btn_next");
            m_btn_gold = (UI_btn_gold)GetChild("btn_gold");
            // A missing transition named ani leaves this field null, so callers that play it need
            // it present in the design.
            m_ani = GetTransition("ani");
        }
    }
}
