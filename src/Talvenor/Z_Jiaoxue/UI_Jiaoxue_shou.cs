/*
 * Typed hand component: after the base build it caches transition t0 in m_t0 so callers can play
 * or stop it; m_t0 is null if the item defines no t0.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Z_Jiaoxue
{
    /// <summary>
    /// Pointing hand with its tap animation.
    /// </summary>
    public class UI_Jiaoxue_shou : GComponent
    {
        public Transition m_t0;
        public const string URL = "ui://0nuoy9gbm3laa";

        public static UI_Jiaoxue_shou CreateInstance()
        {
            return (UI_Jiaoxue_shou)UIPackage.CreateObject("Z_Jiaoxue", "Jiaoxue_shou");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_t0 = GetTransition("t0");
        }
    }
}
