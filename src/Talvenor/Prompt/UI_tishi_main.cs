/*
 * Component subclass that keeps one text field and two buttons. It attaches no handlers, so the
 * caller sets the text and decides what confirm and close do.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Prompt
{
    /// <summary>
    /// A message with its confirm and close buttons.
    /// </summary>
    public class UI_tishi_main : GComponent
    {
        public GTextField m_font_text;
        public GButton m_btn_ok;
        public GButton m_btn_close;
        public const string URL = "ui://pm4t8x2qpme00";

        public static UI_tishi_main CreateInstance()
        {
            return (UI_tishi_main)UIPackage.CreateObject("Prompt", "tishi_main");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_font_text = (GTextField)GetChild("font_text");
            m_btn_ok = (GButton)GetChild("btn_ok");
            m_btn_close = (GButton)GetChild("btn_close");
        }
    }
}
