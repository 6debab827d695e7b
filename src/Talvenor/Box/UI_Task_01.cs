/*
 * Panel that, once its base construction has run, caches one controller, three children and one
 * transition by name. Callers can then drive the free chest without repeated lookups.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Box
{
    /// <summary>
    /// Free chest panel: open button, countdown text, highlight and a shake animation.
    /// </summary>
    public class UI_Task_01 : GComponent
    {
        public Controller m_c1;
        public UI_Open_02 m_Task_01_04;
        public GTextField m_Task_01_06;
        public GImage m_light;
        public Transition m_t0;
        public const string URL = "ui://59avd4bhgdnw33";

        public static UI_Task_01 CreateInstance()
        {
            return (UI_Task_01)UIPackage.CreateObject("Box", "Task_01");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_c1 = GetController("c1");
            // This cast needs the child to be built as UI_Open_02, so that class must be
            // registered with the factory before this panel is created.
            m_Task_01_04 = (UI_Open_02)GetChild("Task_01_04");
            m_Task_01_06 = (GTextField)GetChild("Task_01_06");
            m_light = (GImage)GetChild("light");
            m_t0 = GetTransition("t0");
        }
    }
}
