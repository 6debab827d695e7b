using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.FishBox
{
    /// <summary>
    /// Fish tank: the swimming fish, their bars and bubbles, the upgrade cards and the close button.
    /// </summary>
    public class UI_yugang_main : GComponent
    {
        public GGraph m_graph_fish;
        public GComponent m_con_price;
        public GComponent m_con_up;
        public GButton m_btn_close;
        public const string URL = "ui://fb6h3n5wfbb00";

        public static UI_yugang_main CreateInstance()
        {
            return (UI_yugang_main)UIPackage.CreateObject("FishBox", "yugang_main");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_graph_fish = (GGraph)GetChild("graph_fish");
            m_con_price = (GComponent)GetChild("con_price");
            m_con_up = (GComponent)GetChild("con_up");
            m_btn_close = (GButton)GetChild("btn_close");
        }
    }
}
