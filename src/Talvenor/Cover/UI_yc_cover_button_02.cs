/*
 * Button subclass whose only addition is the t0 transition. It is read by name after the base
 * construction step and stays null if the item has no transition of that name.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Cover
{
    /// <summary>
    /// Pool-switch button of the main screen, with an attention animation.
    /// </summary>
    public class UI_yc_cover_button_02 : GButton
    {
        public Transition m_t0;
        public const string URL = "ui://cv7k2m9aycv04";

        public static UI_yc_cover_button_02 CreateInstance()
        {
            return (UI_yc_cover_button_02)UIPackage.CreateObject("Cover", "yc_cover_button_02");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_t0 = GetTransition("t0");
        }
    }
}
