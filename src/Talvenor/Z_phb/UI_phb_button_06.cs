/*
 * Button class built on GButton that adds controller c1, fetched after the base build, for
 * switching its look; m_c1 is null when c1 is undefined.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Z_phb
{
    /// <summary>
    /// Tier reward button, ready or claimed.
    /// </summary>
    public class UI_phb_button_06 : GButton
    {
        public Controller m_c1;
        public const string URL = "ui://qsdv89oytq9m9";

        public static UI_phb_button_06 CreateInstance()
        {
            return (UI_phb_button_06)UIPackage.CreateObject("Z_phb", "phb_button_06");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_c1 = GetController("c1");
        }
    }
}
