/*
 * Typed star row holding controller c1 and five star children, all fetched in ConstructFromXML
 * after the base build. Each star is cast to UI_phb_stars, so its own controller, effect graph and
 * transition are reachable through these fields.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Z_phb
{
    /// <summary>
    /// Star row of the tier: 3, 4 or 5 stars.
    /// </summary>
    public class UI_con_stars : GComponent
    {
        public Controller m_c1;
        public UI_phb_stars m_phb_stars_01;
        public UI_phb_stars m_phb_stars_02;
        public UI_phb_stars m_phb_stars_03;
        public UI_phb_stars m_phb_stars_04;
        public UI_phb_stars m_phb_stars_05;
        public const string URL = "ui://qsdv89oytq9m3";

        public static UI_con_stars CreateInstance()
        {
            return (UI_con_stars)UIPackage.CreateObject("Z_phb", "con_stars");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_c1 = GetController("c1");
            // The stars are looked up by fixed names 01 to 05; a missing one leaves its field
            // null, while a child of another class throws.
            m_phb_stars_01 = (UI_phb_stars)GetChild("phb_stars_01");
            m_phb_stars_02 = (UI_phb_stars)GetChild("phb_stars_02");
            m_phb_stars_03 = (UI_phb_stars)GetChild("phb_stars_03");
            m_phb_stars_04 = (UI_phb_stars)GetChild("phb_stars_04");
            m_phb_stars_05 = (UI_phb_stars)GetChild("phb_stars_05");
        }
    }
}
