/*
 * Typed leaderboard row: ConstructFromXML keeps the three text fields after the base build so list
 * code can set their text. This class caches no controller or buttons.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Z_phb
{
    /// <summary>
    /// Leaderboard row: rank, name and score.
    /// </summary>
    public class UI_phb_ban_02 : GComponent
    {
        public GTextField m_Main_Title_02;
        public GTextField m_font_01;
        public GTextField m_Main_Title_01;
        public const string URL = "ui://qsdv89oytq9ly";

        public static UI_phb_ban_02 CreateInstance()
        {
            return (UI_phb_ban_02)UIPackage.CreateObject("Z_phb", "phb_ban_02");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_Main_Title_02 = (GTextField)GetChild("Main_Title_02");
            m_font_01 = (GTextField)GetChild("font_01");
            // A child with this name that isn't a GTextField makes the cast throw.
            m_Main_Title_01 = (GTextField)GetChild("Main_Title_01");
        }
    }
}
