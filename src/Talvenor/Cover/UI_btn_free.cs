using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Cover
{
    /// <summary>
    /// Free-reward button whose icon shows a diamond or a gold reward.
    /// </summary>
    public class UI_btn_free : GButton
    {
        public GLoader m_loader_icon;
        public const string URL = "ui://cv7k2m9aycv15";

        public static UI_btn_free CreateInstance()
        {
            return (UI_btn_free)UIPackage.CreateObject("Cover", "btn_free");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_loader_icon = (GLoader)GetChild("loader_icon");
        }
    }
}
