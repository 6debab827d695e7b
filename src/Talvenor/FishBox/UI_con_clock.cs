/*
 * Component subclass that keeps its clock child as a GProgressBar, so callers can set its value
 * and max directly once ConstructFromXML has run.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.FishBox
{
    /// <summary>
    /// Production clock shown over a fish.
    /// </summary>
    public class UI_con_clock : GComponent
    {
        public GProgressBar m_clock;
        public const string URL = "ui://fb6h3n5wfbx00";

        public static UI_con_clock CreateInstance()
        {
            return (UI_con_clock)UIPackage.CreateObject("FishBox", "con_clock");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_clock = (GProgressBar)GetChild("clock");
        }
    }
}
