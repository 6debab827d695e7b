/*
 * Typed view of the shop screen that keeps only its close button; ConstructFromXML looks it up
 * after the base build, and the field is null if no child is named btn_close.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Shop
{
    /// <summary>
    /// Shop screen with its close button.
    /// </summary>
    public class UI_shop_main : GComponent
    {
        public GButton m_btn_close;
        public const string URL = "ui://sh9p5j3ushe00";

        public static UI_shop_main CreateInstance()
        {
            return (UI_shop_main)UIPackage.CreateObject("Shop", "shop_main");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_btn_close = (GButton)GetChild("btn_close");
        }
    }
}
