/*
 * Wraps the End Rank_icon button, used as UI_Main_Title's Main_Title_02; ConstructFromXML binds
 * its c1 controller, the Rank image and the n1 child as a plain GComponent.
 */
using UnityEngine;
using FairyGUI;

namespace Talvenor.End
{
    public class UI_Rank_icon : GButton
    {
        public Controller m_c1;
        public GImage m_Rank;
        public GComponent m_n1;
        public const string URL = "ui://tsxhh807wp585";

        public UI_Rank_icon()
        {
        }

        public static UI_Rank_icon CreateInstance()
        {
            return (UI_Rank_icon)UIPackage.CreateObject("End", "Rank_icon");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_c1 = GetController("c1");
            m_Rank = (GImage)GetChild("Rank");
            m_n1 = (GComponent)GetChild("n1");
        }
    }
}
