/*
 * GButton subclass, so clicks and selection come from the base; its extra controller c1 is cached
 * after the base build and is null if absent.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Z_phb
{
    /// <summary>
    /// Go button, one look per trial offer.
    /// </summary>
    public class UI_phb_button_01 : GButton
    {
        public Controller m_c1;
        public const string URL = "ui://qsdv89oytq9m4";

        public static UI_phb_button_01 CreateInstance()
        {
            return (UI_phb_button_01)UIPackage.CreateObject("Z_phb", "phb_button_01");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_c1 = GetController("c1");
        }
    }
}
