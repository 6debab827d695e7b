/*
 * Component subclass whose only cached child is the loader named prop_icon. Because it is looked
 * up by name, the lookup doesn't depend on the child's position.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Prompt
{
    /// <summary>
    /// Item icon cell; its loader is the first child.
    /// </summary>
    public class UI_wupin : GComponent
    {
        public GLoader m_prop_icon;
        public const string URL = "ui://pm4t8x2qpmt00";

        public static UI_wupin CreateInstance()
        {
            return (UI_wupin)UIPackage.CreateObject("Prompt", "wupin");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_prop_icon = (GLoader)GetChild("prop_icon");
        }
    }
}
