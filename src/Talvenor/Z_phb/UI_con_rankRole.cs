/*
 * Wraps the con_rankRole component of the Z_phb package, caching a graph and the child named
 * con_role cast to UI_phb_guize_1, so that class must be bound before this component is created.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Z_phb
{
    public class UI_con_rankRole : GComponent
    {
        public GGraph m_n1;
        public UI_phb_guize_1 m_con_role;
        public const string URL = "ui://qsdv89oyjuh42t";

        public static UI_con_rankRole CreateInstance()
        {
            return (UI_con_rankRole)UIPackage.CreateObject("Z_phb", "con_rankRole");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_n1 = (GGraph)GetChild("n1");
            m_con_role = (UI_phb_guize_1)GetChild("con_role");
        }
    }
}
