using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Cover
{
    /// <summary>
    /// Visiting-role gift badge; c1 picks which of the four visit gifts it offers.
    /// </summary>
    public class UI_con_role : GComponent
    {
        public Controller m_c1;
        public const string URL = "ui://cv7k2m9aycv14";

        public static UI_con_role CreateInstance()
        {
            return (UI_con_role)UIPackage.CreateObject("Cover", "con_role");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_c1 = GetController("c1");
        }
    }
}
