/*
 * Typed button used as a child of UI_Task_01 that adds nothing to GButton. Its URL must be
 * registered for the casts in CreateInstance and in UI_Task_01 to succeed.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Box
{
    /// <summary>
    /// Free open button.
    /// </summary>
    public class UI_Open_02 : GButton
    {
        public const string URL = "ui://59avd4bhgdnw36";

        public static UI_Open_02 CreateInstance()
        {
            return (UI_Open_02)UIPackage.CreateObject("Box", "Open_02");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
        }
    }
}
