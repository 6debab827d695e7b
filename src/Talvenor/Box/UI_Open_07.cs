/*
 * Typed button with no state of its own, so all its behavior is GButton's. CreateInstance's cast
 * fails unless URL has been registered for this class first.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Box
{
    /// <summary>
    /// Plain button.
    /// </summary>
    public class UI_Open_07 : GButton
    {
        public const string URL = "ui://59avd4bhmi0y4n";

        public static UI_Open_07 CreateInstance()
        {
            return (UI_Open_07)UIPackage.CreateObject("Box", "Open_07");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
        }
    }
}
