/*
 * Panel whose only cached child is the price button, typed as UI_Diamonds so callers reach its
 * m_Diamonds_03 text directly.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Box
{
    /// <summary>
    /// Diamond chest panel with its price button.
    /// </summary>
    public class UI_Task_02 : GComponent
    {
        public UI_Diamonds m_Task_02_03;
        public const string URL = "ui://59avd4bhgdnw3a";

        public static UI_Task_02 CreateInstance()
        {
            return (UI_Task_02)UIPackage.CreateObject("Box", "Task_02");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Fails with a cast error unless UI_Diamonds is registered before this panel is built.
            m_Task_02_03 = (UI_Diamonds)GetChild("Task_02_03");
        }
    }
}
