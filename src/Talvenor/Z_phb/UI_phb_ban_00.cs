/*
 * Wraps the phb_ban_00 component of the Z_phb package, caching two images and the font_01 and
 * Main_Title_05 text fields once the base construction has created them.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Z_phb
{
    public class UI_phb_ban_00 : GComponent
    {
        public GImage m_n6;
        public GTextField m_font_01;
        public GTextField m_Main_Title_05;
        public GImage m_n9;
        public const string URL = "ui://qsdv89oytq9lz";

        public static UI_phb_ban_00 CreateInstance()
        {
            return (UI_phb_ban_00)UIPackage.CreateObject("Z_phb", "phb_ban_00");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_n6 = (GImage)GetChild("n6");
            // UI_phb_ban_00_1 has text fields with these same names, though its images are n5 and
            // n8 rather than n6 and n9.
            m_font_01 = (GTextField)GetChild("font_01");
            m_Main_Title_05 = (GTextField)GetChild("Main_Title_05");
            m_n9 = (GImage)GetChild("n9");
        }
    }
}
