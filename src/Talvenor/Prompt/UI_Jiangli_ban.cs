/*
 * Component subclass that keeps its c1 controller and font_task text field. Both are read by name
 * after base construction and are null until then.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Prompt
{
    /// <summary>
    /// Daily task reward row; the whole row is clickable.
    /// </summary>
    public class UI_Jiangli_ban : GComponent
    {
        public Controller m_c1;
        public GTextField m_font_task;
        public const string URL = "ui://pm4t8x2qpmt01";

        public static UI_Jiangli_ban CreateInstance()
        {
            return (UI_Jiangli_ban)UIPackage.CreateObject("Prompt", "Jiangli_ban");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_c1 = GetController("c1");
            m_font_task = (GTextField)GetChild("font_task");
        }
    }
}
