/*
 * Typed button with no extra fields, whose ConstructFromXML only defers to GButton, so all its
 * behavior comes from the base class. CreateInstance's cast relies on the binder's URL
 * registration.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Arengzhe
{
    /// <summary>
    /// Level point button.
    /// </summary>
    public class UI_renzhe_button_dian : GButton
    {
        public const string URL = "ui://31hfa3d1io8do";

        public static UI_renzhe_button_dian CreateInstance()
        {
            return (UI_renzhe_button_dian)UIPackage.CreateObject("Arengzhe", "renzhe_button_dian");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
        }
    }
}
