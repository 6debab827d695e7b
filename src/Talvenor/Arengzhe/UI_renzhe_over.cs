/*
 * Gives typed access to UI_renzhe_over, which has one controller and two images, renzhe_tb_05 and
 * renzhe_tb_05_1. ConstructFromXML stores them by name, and UI_renzhe_main_tc_1 holds three
 * instances.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Arengzhe
{
    public class UI_renzhe_over : GComponent
    {
        public Controller m_c1;
        public GImage m_renzhe_tb_05;
        public GImage m_renzhe_tb_05_1;
        public const string URL = "ui://31hfa3d1t5mrt";

        public static UI_renzhe_over CreateInstance()
        {
            return (UI_renzhe_over)UIPackage.CreateObject("Arengzhe", "renzhe_over");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_c1 = GetController("c1");
            m_renzhe_tb_05 = (GImage)GetChild("renzhe_tb_05");
            m_renzhe_tb_05_1 = (GImage)GetChild("renzhe_tb_05_1");
        }
    }
}
