/*
 * Wraps the phb_ban_00_1 component of the Z_phb package, with the same two text fields as
 * UI_phb_ban_00; UI_phb_ban_01 nests an instance of it.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Z_phb
{
    public class UI_phb_ban_00_1 : GComponent
    {
        public GImage m_n5;
        public GTextField m_font_01;
        public GTextField m_Main_Title_05;
        public GImage m_n8;
        public const string URL = "ui://qsdv89oyhpx12w";

        public static UI_phb_ban_00_1 CreateInstance()
        {
            // The package item is phb_ban_00_1, but a parent may give its child another name, as
            // UI_phb_ban_01 does with phb_ban_00.
            return (UI_phb_ban_00_1)UIPackage.CreateObject("Z_phb", "phb_ban_00_1");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_n5 = (GImage)GetChild("n5");
            m_font_01 = (GTextField)GetChild("font_01");
            m_Main_Title_05 = (GTextField)GetChild("Main_Title_05");
            m_n8 = (GImage)GetChild("n8");
        }
    }
}
