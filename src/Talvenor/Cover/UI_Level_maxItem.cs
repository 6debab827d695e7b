using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Cover
{
    /// <summary>
    /// One level pip of the fish upgrade card; c1 marks it reached.
    /// </summary>
    public class UI_Level_maxItem : GComponent
    {
        public Controller m_c1;
        public GGraph m_graph_eff;
        public const string URL = "ui://cv7k2m9aycv13";

        public static UI_Level_maxItem CreateInstance()
        {
            return (UI_Level_maxItem)UIPackage.CreateObject("Cover", "Level_maxItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_c1 = GetController("c1");
            m_graph_eff = (GGraph)GetChild("graph_eff");
        }
    }
}
