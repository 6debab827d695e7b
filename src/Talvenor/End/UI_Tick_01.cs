/*
 * Wraps the End Tick_01 component, which UI_End uses three times; ConstructFromXML binds its c1
 * controller and its two images, Tick_01_01 and Tick_01_02.
 */
using UnityEngine;
using FairyGUI;

namespace Talvenor.End
{
    public class UI_Tick_01 : GComponent
    {
        public Controller m_c1;
        public GImage m_Tick_01_01;
        public GImage m_Tick_01_02;
        public const string URL = "ui://tsxhh807wp58t";

        public UI_Tick_01()
        {
        }

        public static UI_Tick_01 CreateInstance()
        {
            return (UI_Tick_01)UIPackage.CreateObject("End", "Tick_01");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Each instance gets its own c1 controller, so the three ticks change pages
            // independently.
            m_c1 = GetController("c1");
            m_Tick_01_01 = (GImage)GetChild("Tick_01_01");
            m_Tick_01_02 = (GImage)GetChild("Tick_01_02");
        }
    }
}
