/*
 * Component subclass whose ConstructFromXML stores a text field and two buttons after the base
 * step. Callers write the count into font_num and attach handlers to btn_ok and btn_close, since
 * none are added here.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.FishBox
{
    /// <summary>
    /// Tool clip offer: the clips needed and held, confirm and close.
    /// </summary>
    public class UI_yg_toolclip : GComponent
    {
        public GTextField m_font_num;
        public GButton m_btn_ok;
        public GButton m_btn_close;
        public const string URL = "ui://fb6h3n5wfbb03";

        public static UI_yg_toolclip CreateInstance()
        {
            return (UI_yg_toolclip)UIPackage.CreateObject("FishBox", "yg_toolclip");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_font_num = (GTextField)GetChild("font_num");
            m_btn_ok = (GButton)GetChild("btn_ok");
            m_btn_close = (GButton)GetChild("btn_close");
        }
    }
}
