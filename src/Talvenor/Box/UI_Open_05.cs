/*
 * Typed button that caches its t0 transition after base construction. The code here only fetches
 * the transition, so starting or stopping the loop is done by callers through m_t0.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Box
{
    /// <summary>
    /// Get button with a looping highlight animation.
    /// </summary>
    public class UI_Open_05 : GButton
    {
        public Transition m_t0;
        public const string URL = "ui://59avd4bhpc9i4l";

        public static UI_Open_05 CreateInstance()
        {
            return (UI_Open_05)UIPackage.CreateObject("Box", "Open_05");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_t0 = GetTransition("t0");
        }
    }
}
