/*
 * Component subclass that, during construction, stores four child components named map_0 to map_3
 * and two buttons. Callers can then fill each card and attach click handlers.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Main
{
    /// <summary>
    /// The hub: four map cards and the ranked and chest buttons.
    /// </summary>
    public class UI_Main_ditu : GComponent
    {
        public GComponent m_map_0;
        public GComponent m_map_1;
        public GComponent m_map_2;
        public GComponent m_map_3;
        public GButton m_btn_rank;
        public GButton m_btn_box;
        public const string URL = "ui://mn2r7e4dmnp02";

        public static UI_Main_ditu CreateInstance()
        {
            return (UI_Main_ditu)UIPackage.CreateObject("Main", "Main_ditu");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // The four map fields are separate plain GComponent references, not an array, so code
            // that works by index must pick the field itself.
            m_map_0 = (GComponent)GetChild("map_0");
            m_map_1 = (GComponent)GetChild("map_1");
            m_map_2 = (GComponent)GetChild("map_2");
            m_map_3 = (GComponent)GetChild("map_3");
            m_btn_rank = (GButton)GetChild("btn_rank");
            m_btn_box = (GButton)GetChild("btn_box");
        }
    }
}
