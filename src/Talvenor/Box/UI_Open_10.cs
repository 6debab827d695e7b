/*
 * Typed button that only forwards construction to GButton. CreateInstance returns it cast from the
 * package item, which requires the URL-to-class registration to be in place.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Box
{
    /// <summary>
    /// Plain button.
    /// </summary>
    public class UI_Open_10 : GButton
    {
        public const string URL = "ui://59avd4bhnl9u4r";

        public static UI_Open_10 CreateInstance()
        {
            return (UI_Open_10)UIPackage.CreateObject("Box", "Open_10");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
        }
    }
}
