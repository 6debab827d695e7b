/*
 * Component subclass that caches its font_01 text field. The field stays null until the framework
 * calls ConstructFromXML.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Cover
{
    /// <summary>
    /// Hammer counter.
    /// </summary>
    public class UI_yc_chuizi : GComponent
    {
        public GTextField m_font_01;
        public const string URL = "ui://cv7k2m9aycv23";

        public static UI_yc_chuizi CreateInstance()
        {
            return (UI_yc_chuizi)UIPackage.CreateObject("Cover", "yc_chuizi");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_font_01 = (GTextField)GetChild("font_01");
        }
    }
}
