/*
 * Slot component that only caches its c1 controller by name. Callers switch between the empty and
 * filled looks through it.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Box
{
    /// <summary>
    /// Small chest slot, empty or filled.
    /// </summary>
    public class UI_box_small : GComponent
    {
        public Controller m_c1;
        public const string URL = "ui://59avd4bht7ec3y";

        public static UI_box_small CreateInstance()
        {
            return (UI_box_small)UIPackage.CreateObject("Box", "box_small");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_c1 = GetController("c1");
        }
    }
}
