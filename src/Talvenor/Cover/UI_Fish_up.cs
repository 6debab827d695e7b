/*
 * Typed button that caches an icon loader and two text fields by name after base construction.
 * Callers can then set the item picture, price and count directly.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Cover
{
    /// <summary>
    /// Upgrade cost button: item icon, price and item count.
    /// </summary>
    public class UI_Fish_up : GButton
    {
        public GLoader m_Fish_up_04;
        public GTextField m_Fish_up_05;
        public GTextField m_Fish_up_06;
        public const string URL = "ui://cv7k2m9aycv12";

        public static UI_Fish_up CreateInstance()
        {
            return (UI_Fish_up)UIPackage.CreateObject("Cover", "Fish_up");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // A GLoader is used so the icon can be changed at runtime by setting its url.
            m_Fish_up_04 = (GLoader)GetChild("Fish_up_04");
            m_Fish_up_05 = (GTextField)GetChild("Fish_up_05");
            m_Fish_up_06 = (GTextField)GetChild("Fish_up_06");
        }
    }
}
