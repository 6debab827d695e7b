/*
 * Wraps the PL_main component of the Z_Zhifu package, caching a graph and the nested con_pinglun
 * child; the cast of that child needs UI_con_pinglun bound before creation.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Z_Zhifu
{
    public class UI_PL_main : GComponent
    {
        public GGraph m_n0;
        public UI_con_pinglun m_con_pinglun;
        public const string URL = "ui://bw0n3vvvnx9tk";

        public static UI_PL_main CreateInstance()
        {
            return (UI_PL_main)UIPackage.CreateObject("Z_Zhifu", "PL_main");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_n0 = (GGraph)GetChild("n0");
            m_con_pinglun = (UI_con_pinglun)GetChild("con_pinglun");
        }
    }
}
