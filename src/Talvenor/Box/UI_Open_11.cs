/*
 * Typed button with no fields of its own. Its CreateInstance cast holds only when UIObjectFactory
 * maps URL to this class before the item is created.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Box
{
    /// <summary>
    /// Plain button.
    /// </summary>
    public class UI_Open_11 : GButton
    {
        public const string URL = "ui://59avd4bhnl9u4s";

        public static UI_Open_11 CreateInstance()
        {
            return (UI_Open_11)UIPackage.CreateObject("Box", "Open_11");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
        }
    }
}
