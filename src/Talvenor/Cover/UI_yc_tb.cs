/*
 * Component subclass with a loader, a graph and two transitions, fetched after base construction.
 * Callers set the loader's content and play t0 or t1, and either transition field is null if the
 * item lacks it.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Cover
{
    /// <summary>
    /// Dropped item icon over a pool, with its appear and collect animations.
    /// </summary>
    public class UI_yc_tb : GComponent
    {
        public GLoader m_zzq_01;
        public GGraph m_eff;
        public Transition m_t0;
        public Transition m_t1;
        public const string URL = "ui://cv7k2m9aycv06";

        public static UI_yc_tb CreateInstance()
        {
            return (UI_yc_tb)UIPackage.CreateObject("Cover", "yc_tb");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_zzq_01 = (GLoader)GetChild("zzq_01");
            m_eff = (GGraph)GetChild("eff");
            m_t0 = GetTransition("t0");
            m_t1 = GetTransition("t1");
        }
    }
}
