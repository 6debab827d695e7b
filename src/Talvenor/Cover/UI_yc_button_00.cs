/*
 * Button subclass that caches its Title_01 text field in ConstructFromXML so callers can set the
 * shown text. The cast in CreateInstance succeeds only when the URL is registered to this class.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Cover
{
    /// <summary>
    /// Start button showing the player level.
    /// </summary>
    public class UI_yc_button_00 : GButton
    {
        public GTextField m_Title_01;
        public const string URL = "ui://cv7k2m9aycv16";

        public static UI_yc_button_00 CreateInstance()
        {
            return (UI_yc_button_00)UIPackage.CreateObject("Cover", "yc_button_00");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_Title_01 = (GTextField)GetChild("Title_01");
        }
    }
}
