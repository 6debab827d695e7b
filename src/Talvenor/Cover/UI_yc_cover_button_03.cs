using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Cover
{
    /// <summary>
    /// Fish-farm shortcut button, also placed on the ranked screen, with an attention
    /// animation.
    /// </summary>
    public class UI_yc_cover_button_03 : GButton
    {
        public Transition m_t0;
        public const string URL = "ui://cv7k2m9aycv05";

        public static UI_yc_cover_button_03 CreateInstance()
        {
            return (UI_yc_cover_button_03)UIPackage.CreateObject("Cover", "yc_cover_button_03");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_t0 = GetTransition("t0");
        }
    }
}
