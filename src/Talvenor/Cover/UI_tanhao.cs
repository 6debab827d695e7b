/*
 * Wraps a component and keeps its t0 transition, fetched after the base construction step. The
 * Cover classes that hold a UI_tanhao child can then reach the transition through it.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Cover
{
    /// <summary>
    /// Attention badge that pulses when its transition plays.
    /// </summary>
    public class UI_tanhao : GComponent
    {
        public Transition m_t0;
        public const string URL = "ui://cv7k2m9aycv19";

        public static UI_tanhao CreateInstance()
        {
            return (UI_tanhao)UIPackage.CreateObject("Cover", "tanhao");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_t0 = GetTransition("t0");
        }
    }
}
