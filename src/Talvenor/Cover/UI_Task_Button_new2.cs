/*
 * Extends the FairyGUI button built for one Cover package item. CreateInstance asks the package
 * for the item and casts it. ConstructFromXML, which runs during that build, caches the c1
 * controller and the prompt badge so callers need no lookups.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Cover
{
    /// <summary>
    /// Task button with a state controller and a badge.
    /// </summary>
    public class UI_Task_Button_new2 : GButton
    {
        public Controller m_c1;
        public UI_tanhao m_prompt;
        public const string URL = "ui://cv7k2m9aycv21";

        public static UI_Task_Button_new2 CreateInstance()
        {
            return (UI_Task_Button_new2)UIPackage.CreateObject("Cover", "Task_Button_new2");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_c1 = GetController("c1");
            m_prompt = (UI_tanhao)GetChild("prompt");
        }
    }
}
