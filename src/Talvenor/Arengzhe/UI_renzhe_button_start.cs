/*
 * Typed button for the popup's start action with no fields of its own. CreateInstance creates the
 * package item by name and casts, relying on ArengzheBinder having mapped URL to this class.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Arengzhe
{
    /// <summary>
    /// Start button of the level popup.
    /// </summary>
    public class UI_renzhe_button_start : GButton
    {
        public const string URL = "ui://31hfa3d1t5mrw";

        public static UI_renzhe_button_start CreateInstance()
        {
            return (UI_renzhe_button_start)UIPackage.CreateObject("Arengzhe", "renzhe_button_start");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
        }
    }
}
