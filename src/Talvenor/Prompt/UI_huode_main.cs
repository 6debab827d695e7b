/*
 * Component subclass that keeps a GList and a close button. Nothing here fills the list or hooks
 * the button, so callers add the rows and wire the close action.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Prompt
{
    /// <summary>
    /// Won items, one row each, with a close button.
    /// </summary>
    public class UI_huode_main : GComponent
    {
        public GList m_list_prop;
        public GButton m_btn_close;
        public const string URL = "ui://pm4t8x2qpme01";

        public static UI_huode_main CreateInstance()
        {
            return (UI_huode_main)UIPackage.CreateObject("Prompt", "huode_main");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_list_prop = (GList)GetChild("list_prop");
            m_btn_close = (GButton)GetChild("btn_close");
        }
    }
}
