/*
 * Gives typed access to the Denglu Open_11 button; after the base class builds its children,
 * ConstructFromXML stores the Open_02_01 image and the title_02 text field in public fields.
 */
using UnityEngine;
using FairyGUI;

namespace Talvenor.Denglu
{
    public class UI_Open_11 : GButton
    {
        public GImage m_Open_02_01;
        public GTextField m_title_02;
        public const string URL = "ui://jx2h9magte1a26";

        public UI_Open_11()
        {
        }

        public static UI_Open_11 CreateInstance()
        {
            return (UI_Open_11)UIPackage.CreateObject("Denglu", "Open_11");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_Open_02_01 = (GImage)GetChild("Open_02_01");
            m_title_02 = (GTextField)GetChild("title_02");
        }
    }
}
