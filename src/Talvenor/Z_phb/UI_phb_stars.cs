using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Z_phb
{
    /// <summary>
    /// One tier star, unlit or lit, with an effect holder and a break animation.
    /// </summary>
    public class UI_phb_stars : GComponent
    {
        public Controller m_c1;
        public GGraph m_eff;
        public Transition m_t1;
        public const string URL = "ui://qsdv89oytq9m2";

        public static UI_phb_stars CreateInstance()
        {
            return (UI_phb_stars)UIPackage.CreateObject("Z_phb", "phb_stars");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_c1 = GetController("c1");
            m_eff = (GGraph)GetChild("eff");
            m_t1 = GetTransition("t1");
        }
    }
}
