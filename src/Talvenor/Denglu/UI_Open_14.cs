/*
 * Wraps the Denglu Open_14 button, which holds a bg image and two text fields, title_01 and
 * title_02; ConstructFromXML binds all three by name after base construction.
 */
using UnityEngine;
using FairyGUI;

namespace Talvenor.Denglu
{
    public class UI_Open_14 : GButton
    {
        public GImage m_bg;
        public GTextField m_title_02;
        public GTextField m_title_01;
        public const string URL = "ui://jx2h9magv30c37";

        public UI_Open_14()
        {
        }

        public static UI_Open_14 CreateInstance()
        {
            return (UI_Open_14)UIPackage.CreateObject("Denglu", "Open_14");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_bg = (GImage)GetChild("bg");
            m_title_02 = (GTextField)GetChild("title_02");
            m_title_01 = (GTextField)GetChild("title_01");
        }
    }
}
