/*
 * Button subclass that stores its t0 transition after construction. UI_yc_lvup holds one of these
 * as a child and reaches the transition through its field.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Cover
{
    /// <summary>
    /// Upgrade button of the building badge, with an attention animation.
    /// </summary>
    public class UI_yc_cover_button_01 : GButton
    {
        public Transition m_t0;
        public const string URL = "ui://cv7k2m9aycv03";

        public static UI_yc_cover_button_01 CreateInstance()
        {
            return (UI_yc_cover_button_01)UIPackage.CreateObject("Cover", "yc_cover_button_01");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_t0 = GetTransition("t0");
        }
    }
}
