/*
 * Button subclass that keeps its c1 controller, prompt badge and t0 transition once the framework
 * calls ConstructFromXML during creation. Each field is fetched by name and stays null until that
 * call has run.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Cover
{
    /// <summary>
    /// Activity-centre button with a red-dot state, a badge and its own animation.
    /// </summary>
    public class UI_btn_recharge : GButton
    {
        public Controller m_c1;
        public UI_tanhao m_prompt;
        public Transition m_t0;
        public const string URL = "ui://cv7k2m9aycv24";

        public static UI_btn_recharge CreateInstance()
        {
            return (UI_btn_recharge)UIPackage.CreateObject("Cover", "btn_recharge");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_c1 = GetController("c1");
            m_prompt = (UI_tanhao)GetChild("prompt");
            m_t0 = GetTransition("t0");
        }
    }
}
