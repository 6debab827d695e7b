/*
 * Gives typed access to UI_renzhe_main_tc_1, which holds a close button, three UI_renzhe_jiangli,
 * three UI_renzhe_big_stars, three UI_renzhe_over, a start button, four text fields and open and
 * close transitions. ConstructFromXML looks each up by name once FairyGUI has built the children.
 * The jiangli, big_stars and over children share the suffixes 01 to 03, but nothing here links
 * them, so any pairing by index belongs to the code that uses them.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Arengzhe
{
    public class UI_renzhe_main_tc_1 : GComponent
    {
        public GImage m_n0;
        public UI_button_close m_button_close;
        public UI_renzhe_jiangli m_renzhe_jiangli_01;
        public UI_renzhe_jiangli m_renzhe_jiangli_02;
        public UI_renzhe_jiangli m_renzhe_jiangli_03;
        public UI_renzhe_big_stars m_renzhe_big_stars_01;
        public UI_renzhe_big_stars m_renzhe_big_stars_02;
        public UI_renzhe_big_stars m_renzhe_big_stars_03;
        public UI_renzhe_over m_renzhe_over_01;
        public UI_renzhe_over m_renzhe_over_02;
        public UI_renzhe_over m_renzhe_over_03;
        public UI_renzhe_button_start m_renzhe_button_start;
        /// <summary>
        /// There are four Task_Eject text fields against three of each numbered child above, so
        /// they do not map one-to-one onto those groups by suffix.
        /// </summary>
        public GTextField m_Task_Eject_01;
        public GTextField m_Task_Eject_02;
        public GTextField m_Task_Eject_03;
        public GTextField m_Task_Eject_04;
        public Transition m_OpenPanel;
        public Transition m_ClosePanel;
        public const string URL = "ui://31hfa3d1t5mrz";

        public static UI_renzhe_main_tc_1 CreateInstance()
        {
            return (UI_renzhe_main_tc_1)UIPackage.CreateObject("Arengzhe", "renzhe_main_tc_1");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_n0 = (GImage)GetChild("n0");
            m_button_close = (UI_button_close)GetChild("button_close");
            m_renzhe_jiangli_01 = (UI_renzhe_jiangli)GetChild("renzhe_jiangli_01");
            m_renzhe_jiangli_02 = (UI_renzhe_jiangli)GetChild("renzhe_jiangli_02");
            m_renzhe_jiangli_03 = (UI_renzhe_jiangli)GetChild("renzhe_jiangli_03");
            m_renzhe_big_stars_01 = (UI_renzhe_big_stars)GetChild("renzhe_big_stars_01");
            m_renzhe_big_stars_02 = (UI_renzhe_big_stars)GetChild("renzhe_big_stars_02");
            m_renzhe_big_stars_03 = (UI_renzhe_big_stars)GetChild("renzhe_big_stars_03");
            m_renzhe_over_01 = (UI_renzhe_over)GetChild("renzhe_over_01");
            m_renzhe_over_02 = (UI_renzhe_over)GetChild("renzhe_over_02");
            m_renzhe_over_03 = (UI_renzhe_over)GetChild("renzhe_over_03");
            m_renzhe_button_start = (UI_renzhe_button_start)GetChild("renzhe_button_start");
            m_Task_Eject_01 = (GTextField)GetChild("Task_Eject_01");
            m_Task_Eject_02 = (GTextField)GetChild("Task_Eject_02");
            m_Task_Eject_03 = (GTextField)GetChild("Task_Eject_03");
            m_Task_Eject_04 = (GTextField)GetChild("Task_Eject_04");
            // These transitions belong to this component and are looked up separately from the
            // OpenPanel and ClosePanel of the UI_renzhe_main_tc that contains it.
            m_OpenPanel = GetTransition("OpenPanel");
            m_ClosePanel = GetTransition("ClosePanel");
        }
    }
}
