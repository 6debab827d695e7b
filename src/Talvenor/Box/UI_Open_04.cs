/*
 * Typed button with no fields of its own. Creating it by package and item name, and the cast in
 * CreateInstance, both depend on URL being registered for this class.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Box
{
    /// <summary>
    /// Open-now button.
    /// </summary>
    public class UI_Open_04 : GButton
    {
        public const string URL = "ui://59avd4bhgdnw3g";

        public static UI_Open_04 CreateInstance()
        {
            return (UI_Open_04)UIPackage.CreateObject("Box", "Open_04");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
        }
    }
}
