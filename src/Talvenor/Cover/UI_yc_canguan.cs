/*
 * Button subclass that, while being built from its package item, looks up two controllers, a
 * UI_tanhao child named n8 and a text field named Chest_icon_04, and stores them for callers.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Cover
{
    /// <summary>
    /// Visit button with its cooldown time, two state controllers and a badge.
    /// </summary>
    public class UI_yc_canguan : GButton
    {
        public Controller m_c1;
        public Controller m_c2;
        public UI_tanhao m_n8;
        public GTextField m_Chest_icon_04;
        public const string URL = "ui://cv7k2m9aycv18";

        public static UI_yc_canguan CreateInstance()
        {
            return (UI_yc_canguan)UIPackage.CreateObject("Cover", "yc_canguan");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_c1 = GetController("c1");
            m_c2 = GetController("c2");
            // This cast needs n8 to be built as UI_tanhao, which depends on that type's URL being
            // registered with the factory.
            m_n8 = (UI_tanhao)GetChild("n8");
            m_Chest_icon_04 = (GTextField)GetChild("Chest_icon_04");
        }
    }
}
