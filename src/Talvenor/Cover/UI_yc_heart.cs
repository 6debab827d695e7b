/*
 * Component subclass that stores two text fields and a plain button child when the framework
 * builds it. Callers can then update the numbers and hook up the button's click.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Cover
{
    /// <summary>
    /// Heart counter with the refill timer and a plus button.
    /// </summary>
    public class UI_yc_heart : GComponent
    {
        public GTextField m_font_heartNum;
        public GTextField m_font_01;
        public GButton m_n6;
        public const string URL = "ui://cv7k2m9aycv22";

        public static UI_yc_heart CreateInstance()
        {
            return (UI_yc_heart)UIPackage.CreateObject("Cover", "yc_heart");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_font_heartNum = (GTextField)GetChild("font_heartNum");
            m_font_01 = (GTextField)GetChild("font_01");
            // n6 is cast to the base GButton, so it needs no registered extension of its own.
            m_n6 = (GButton)GetChild("n6");
        }
    }
}
