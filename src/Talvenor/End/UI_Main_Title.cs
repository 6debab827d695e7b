/*
 * Wraps the End Main_Title component, used as UI_End's m_Main_Title; ConstructFromXML binds two
 * images, two text fields and a UI_Rank_icon child named Main_Title_02.
 */
using UnityEngine;
using FairyGUI;

namespace Talvenor.End
{
    public class UI_Main_Title : GComponent
    {
        public GImage m_Main_Title_01;
        public UI_Rank_icon m_Main_Title_02;
        public GTextField m_Main_Title_05;
        public GTextField m_Main_Title_03;
        public GImage m_Main_Title_04;
        public const string URL = "ui://tsxhh807wp583";

        public UI_Main_Title()
        {
        }

        public static UI_Main_Title CreateInstance()
        {
            return (UI_Main_Title)UIPackage.CreateObject("End", "Main_Title");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_Main_Title_01 = (GImage)GetChild("Main_Title_01");
            // This cast needs UI_Rank_icon registered by EndBinder.BindAll first; otherwise it
            // throws InvalidCastException.
            m_Main_Title_02 = (UI_Rank_icon)GetChild("Main_Title_02");
            m_Main_Title_05 = (GTextField)GetChild("Main_Title_05");
            m_Main_Title_03 = (GTextField)GetChild("Main_Title_03");
            m_Main_Title_04 = (GImage)GetChild("Main_Title_04");
        }
    }
}
