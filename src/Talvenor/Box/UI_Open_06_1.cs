/*
 * Same shape as UI_Open_06 but bound to its own URL and item name. The cast in CreateInstance
 * holds only when that URL maps to this class.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Box
{
    /// <summary>
    /// Plain button.
    /// </summary>
    public class UI_Open_06_1 : GButton
    {
        public const string URL = "ui://59avd4bholxn4w";

        public static UI_Open_06_1 CreateInstance()
        {
            return (UI_Open_06_1)UIPackage.CreateObject("Box", "Open_06_1");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
        }
    }
}
