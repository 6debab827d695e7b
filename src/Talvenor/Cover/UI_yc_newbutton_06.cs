/*
 * Button subclass that exposes the child named text, fetched in ConstructFromXML, so callers can
 * write the hint without looking the child up each time.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Cover
{
    /// <summary>
    /// Hint bar telling how many buildings are still missing.
    /// </summary>
    public class UI_yc_newbutton_06 : GButton
    {
        public GTextField m_text;
        public const string URL = "ui://cv7k2m9aycv17";

        public static UI_yc_newbutton_06 CreateInstance()
        {
            return (UI_yc_newbutton_06)UIPackage.CreateObject("Cover", "yc_newbutton_06");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_text = (GTextField)GetChild("text");
        }
    }
}
