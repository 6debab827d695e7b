/*
 * Typed title screen that caches the loader_icon loader and the t1 transition after base
 * construction. Callers set the logo through the loader's url and start the intro by playing m_t1.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Cover
{
    /// <summary>
    /// Title screen with the logo loader and its intro animation.
    /// </summary>
    public class UI_Menu : GComponent
    {
        public GLoader m_loader_icon;
        public Transition m_t1;
        public const string URL = "ui://cv7k2m9aycv01";

        public static UI_Menu CreateInstance()
        {
            return (UI_Menu)UIPackage.CreateObject("Cover", "Menu");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_loader_icon = (GLoader)GetChild("loader_icon");
            m_t1 = GetTransition("t1");
        }
    }
}
