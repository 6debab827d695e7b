/*
 * Component subclass that keeps its font_num text field and btn_close button after construction.
 * No click handler is attached here, so callers set the number and wire the close action.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Cover
{
    /// <summary>
    /// Score gained from finished builds, with a close button.
    /// </summary>
    public class UI_yc_plusTime : GComponent
    {
        public GTextField m_font_num;
        public GButton m_btn_close;
        public const string URL = "ui://cv7k2m9acva00";

        public static UI_yc_plusTime CreateInstance()
        {
            return (UI_yc_plusTime)UIPackage.CreateObject("Cover", "yc_plusTime");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_font_num = (GTextField)GetChild("font_num");
            m_btn_close = (GButton)GetChild("btn_close");
        }
    }
}
