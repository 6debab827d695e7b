/*
 * Outer trial gift screen: after the base build, ConstructFromXML keeps the nested panel typed as
 * UI_shop_ban_shiwan_03, so callers reach its buttons and transitions through
 * m_shop_ban_shiwan_03.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Shop
{
    /// <summary>
    /// Trial gift screen holding the trial panel.
    /// </summary>
    public class UI_shop_shiwan_02main : GComponent
    {
        public UI_shop_ban_shiwan_03 m_shop_ban_shiwan_03;
        public const string URL = "ui://sh9p5j3ushp02";

        public static UI_shop_shiwan_02main CreateInstance()
        {
            return (UI_shop_shiwan_02main)UIPackage.CreateObject("Shop", "shop_shiwan_02main");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Throws if shop_ban_shiwan_03 was not built as that class.
            m_shop_ban_shiwan_03 = (UI_shop_ban_shiwan_03)GetChild("shop_ban_shiwan_03");
        }
    }
}
