/*
 * Typed wrapper for the ranked-mode rules page; it caches nothing, so ConstructFromXML only calls
 * the base build.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Z_phb
{
    /// <summary>
    /// Rules page of the ranked mode.
    /// </summary>
    public class UI_phb_guize_1 : GComponent
    {
        public const string URL = "ui://qsdv89oyjuh42u";

        public static UI_phb_guize_1 CreateInstance()
        {
            return (UI_phb_guize_1)UIPackage.CreateObject("Z_phb", "phb_guize_1");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
        }
    }
}
