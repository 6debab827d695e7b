using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Shop
{
    /// <summary>
    /// New model reward screen: the model view, the get button from the chest package and a hint
    /// text.
    /// </summary>
    public class UI_shop_gxhd : GComponent
    {
        public GGraph m_graph_model;
        public GButton m_get;
        public GTextField m_font_text;
        public Transition m_t0;
        public Transition m_OpenPanel;
        public const string URL = "ui://sh9p5j3ushp05";

        public static UI_shop_gxhd CreateInstance()
        {
            return (UI_shop_gxhd)UIPackage.CreateObject("Shop", "shop_gxhd");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_graph_model = (GGraph)GetChild("graph_model");
            m_get = (GButton)GetChild("get");
            m_font_text = (GTextField)GetChild("font_text");
            m_t0 = GetTransition("t0");
            m_OpenPanel = GetTransition("OpenPanel");
        }
    }
}
