/*
 * Button wrapper with no members beyond creation. The cast in CreateInstance depends on
 * UIObjectFactory having this class registered under URL before the call.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Box
{
    /// <summary>
    /// Plain button.
    /// </summary>
    public class UI_Open_09 : GButton
    {
        public const string URL = "ui://59avd4bhpntp4q";

        public static UI_Open_09 CreateInstance()
        {
            return (UI_Open_09)UIPackage.CreateObject("Box", "Open_09");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
        }
    }
}
