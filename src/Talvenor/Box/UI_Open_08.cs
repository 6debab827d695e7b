/*
 * Typed button with no fields. CreateInstance asks UIPackage for the Box item by name and casts
 * it, so the factory must already map URL to this type.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Box
{
    /// <summary>
    /// Plain button.
    /// </summary>
    public class UI_Open_08 : GButton
    {
        public const string URL = "ui://59avd4bhpntp4p";

        public static UI_Open_08 CreateInstance()
        {
            return (UI_Open_08)UIPackage.CreateObject("Box", "Open_08");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
        }
    }
}
