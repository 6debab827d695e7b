/*
 * Typed button that exposes its price text child as m_Diamonds_03, looked up by name and cast once
 * the base construction has run.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Box
{
    /// <summary>
    /// Diamond price button.
    /// </summary>
    public class UI_Diamonds : GButton
    {
        public GTextField m_Diamonds_03;
        public const string URL = "ui://59avd4bhgdnw3d";

        public static UI_Diamonds CreateInstance()
        {
            return (UI_Diamonds)UIPackage.CreateObject("Box", "Diamonds");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Throws InvalidCastException if the child of that name is not a text field.
            m_Diamonds_03 = (GTextField)GetChild("Diamonds_03");
        }
    }
}
