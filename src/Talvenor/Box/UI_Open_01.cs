/*
 * Typed button with no fields of its own. CreateInstance builds the Box item by name and casts, so
 * URL must be registered for this class with UIObjectFactory beforehand.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Box
{
    /// <summary>
    /// Open button of the chest screen.
    /// </summary>
    public class UI_Open_01 : GButton
    {
        public const string URL = "ui://59avd4bhgdnw31";

        public static UI_Open_01 CreateInstance()
        {
            return (UI_Open_01)UIPackage.CreateObject("Box", "Open_01");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
        }
    }
}
