/*
 * Wraps the Zhifu_main_1 panel of the Z_Zhifu package as a typed class. After the base
 * construction it caches an image, two typed option buttons, a text field, a close button and the
 * OpenPanel and ClosePanel transitions. The nested buttons are cast to classes that Z_ZhifuBinder
 * registers, so binding must precede creation.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Z_Zhifu
{
    public class UI_Zhifu_main_1 : GComponent
    {
        public GImage m_n11;
        public UI_common_weixin m_common_weixin;
        public UI_common_zhifubao m_common_zhifubao;
        public GTextField m_Aquariu_Eject_02_05;
        public UI_btn_close m_Close;
        public Transition m_OpenPanel;
        public Transition m_ClosePanel;
        public const string URL = "ui://bw0n3vvvucbf4";

        public static UI_Zhifu_main_1 CreateInstance()
        {
            return (UI_Zhifu_main_1)UIPackage.CreateObject("Z_Zhifu", "Zhifu_main_1");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_n11 = (GImage)GetChild("n11");
            m_common_weixin = (UI_common_weixin)GetChild("common_weixin");
            m_common_zhifubao = (UI_common_zhifubao)GetChild("common_zhifubao");
            m_Aquariu_Eject_02_05 = (GTextField)GetChild("Aquariu_Eject_02_05");
            // The child named Close is held as UI_btn_close; nothing here subscribes to its
            // clicks, so callers wire them.
            m_Close = (UI_btn_close)GetChild("Close");
            // Both transitions are only looked up here; playing them is left to callers.
            m_OpenPanel = GetTransition("OpenPanel");
            m_ClosePanel = GetTransition("ClosePanel");
        }
    }
}
