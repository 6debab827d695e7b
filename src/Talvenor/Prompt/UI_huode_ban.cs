/*
 * Component subclass for one row, with a loader for the picture and a text field for the count.
 * Both are fetched by name when the framework builds the item from its package.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Prompt
{
    /// <summary>
    /// One won item: its icon and count.
    /// </summary>
    public class UI_huode_ban : GComponent
    {
        public GLoader m_prop_icon;
        public GTextField m_font_num;
        public const string URL = "ui://pm4t8x2qpme02";

        public static UI_huode_ban CreateInstance()
        {
            return (UI_huode_ban)UIPackage.CreateObject("Prompt", "huode_ban");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_prop_icon = (GLoader)GetChild("prop_icon");
            m_font_num = (GTextField)GetChild("font_num");
        }
    }
}
