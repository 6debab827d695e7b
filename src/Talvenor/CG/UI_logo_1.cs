/*
 * Typed component whose only cached member is the t0 transition, fetched by name after base
 * construction. Playing it and reacting to its end is left to callers.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.CG
{
    /// <summary>
    /// Company logo screen; t0 is the logo animation.
    /// </summary>
    public class UI_logo_1 : GComponent
    {
        public Transition m_t0;
        public const string URL = "ui://cg3l8y6zcgl00";

        public static UI_logo_1 CreateInstance()
        {
            return (UI_logo_1)UIPackage.CreateObject("CG", "logo_1");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_t0 = GetTransition("t0");
        }
    }
}
