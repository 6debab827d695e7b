/*
 * Typed button adding nothing to GButton. CreateInstance creates the Box item named Open_06 and
 * casts it, which needs URL registered with UIObjectFactory for this class.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Box
{
    /// <summary>
    /// Plain button.
    /// </summary>
    public class UI_Open_06 : GButton
    {
        public const string URL = "ui://59avd4bhq5pk4m";

        public static UI_Open_06 CreateInstance()
        {
            return (UI_Open_06)UIPackage.CreateObject("Box", "Open_06");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
        }
    }
}
