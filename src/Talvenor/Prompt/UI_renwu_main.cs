/*
 * Component subclass that stores a GList named list_renwu and a close button after the base
 * construction step. The list's contents and the button's handler are left to the caller.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Prompt
{
    /// <summary>
    /// Daily task list with its close button.
    /// </summary>
    public class UI_renwu_main : GComponent
    {
        public GList m_list_renwu;
        public GButton m_btn_close;
        public const string URL = "ui://pm4t8x2qpmb00";

        public static UI_renwu_main CreateInstance()
        {
            return (UI_renwu_main)UIPackage.CreateObject("Prompt", "renwu_main");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_list_renwu = (GList)GetChild("list_renwu");
            m_btn_close = (GButton)GetChild("btn_close");
        }
    }
}
