/*
 * Typed button with no state of its own. CreateInstance builds the Box item named plus and casts
 * it, so URL must already map to this class.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Box
{
    /// <summary>
    /// Plus button.
    /// </summary>
    public class UI_plus : GButton
    {
        public const string URL = "ui://59avd4bhgdnw2u";

        public static UI_plus CreateInstance()
        {
            return (UI_plus)UIPackage.CreateObject("Box", "plus");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
        }
    }
}
