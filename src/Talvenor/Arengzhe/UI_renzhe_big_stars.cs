/*
 * Typed component whose only state is the c1 controller, fetched by name after the base
 * construction has run.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Arengzhe
{
    /// <summary>
    /// Big star of the level popup, unlit or lit.
    /// </summary>
    public class UI_renzhe_big_stars : GComponent
    {
        public Controller m_c1;
        public const string URL = "ui://31hfa3d1t5mrv";

        public static UI_renzhe_big_stars CreateInstance()
        {
            return (UI_renzhe_big_stars)UIPackage.CreateObject("Arengzhe", "renzhe_big_stars");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // The string must match the controller's name in the package item exactly. Callers
            // switch the star between its looks through this field's selectedIndex.
            m_c1 = GetController("c1");
        }
    }
}
