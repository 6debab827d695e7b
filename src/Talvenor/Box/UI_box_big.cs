/*
 * Chest component that caches its c1 controller, the graph_eff child and the t0 transition after
 * base construction. Callers switch the chest's state through m_c1 and play the shake through
 * m_t0.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Box
{
    /// <summary>
    /// Big chest: state controller, shake animation and an effect holder.
    /// </summary>
    public class UI_box_big : GComponent
    {
        public Controller m_c1;
        /// <summary>
        /// Typed as GGraph, so the package child must be a graph; any other kind throws on the cast
        /// in ConstructFromXML.
        /// </summary>
        public GGraph m_graph_eff;
        public Transition m_t0;
        public const string URL = "ui://59avd4bht7ec3x";

        public static UI_box_big CreateInstance()
        {
            return (UI_box_big)UIPackage.CreateObject("Box", "box_big");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_c1 = GetController("c1");
            m_graph_eff = (GGraph)GetChild("graph_eff");
            m_t0 = GetTransition("t0");
        }
    }
}
