/*
 * Outer ranked screen that keeps its nested face typed as UI_phb_main_1, looked up after the base
 * build has created it.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Z_phb
{
    /// <summary>
    /// Ranked screen root holding its face.
    /// </summary>
    public class UI_phb_main : GComponent
    {
        public UI_phb_main_1 m_phb_main_1;
        public const string URL = "ui://qsdv89oytq9m0";

        public static UI_phb_main CreateInstance()
        {
            return (UI_phb_main)UIPackage.CreateObject("Z_phb", "phb_main");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Throws unless the child was built as UI_phb_main_1.
            m_phb_main_1 = (UI_phb_main_1)GetChild("phb_main_1");
        }
    }
}
