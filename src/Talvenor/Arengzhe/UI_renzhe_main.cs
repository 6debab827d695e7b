/*
 * Gives typed access to the UI_renzhe_main component: images, a GList, a UI_renzhe_up child, a
 * UI_button_close and an OpenPanel transition, each fetched by name in ConstructFromXML. The
 * fields stay null until FairyGUI has built the component and run that method.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Arengzhe
{
    public class UI_renzhe_main : GComponent
    {
        public GImage m_n8;
        public GImage m_renzhe_main_01;
        public GList m_list_gk;
        public GImage m_renzhe_ban_01;
        public UI_renzhe_up m_renzhe_up;
        public GImage m_renzhe_tb_01;
        public UI_button_close m_button_close;
        public Transition m_OpenPanel;
        public const string URL = "ui://31hfa3d1t5mrq";

        public static UI_renzhe_main CreateInstance()
        {
            return (UI_renzhe_main)UIPackage.CreateObject("Arengzhe", "renzhe_main");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_n8 = (GImage)GetChild("n8");
            m_renzhe_main_01 = (GImage)GetChild("renzhe_main_01");
            // This class only stores the GList. It adds no items and sets no item renderer, so
            // filling the list is up to the code that uses it.
            m_list_gk = (GList)GetChild("list_gk");
            m_renzhe_ban_01 = (GImage)GetChild("renzhe_ban_01");
            m_renzhe_up = (UI_renzhe_up)GetChild("renzhe_up");
            m_renzhe_tb_01 = (GImage)GetChild("renzhe_tb_01");
            m_button_close = (UI_button_close)GetChild("button_close");
            m_OpenPanel = GetTransition("OpenPanel");
        }
    }
}
