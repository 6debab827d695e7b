/*
 * Outer gift offer screen: ConstructFromXML runs the base build, which also builds the nested
 * panel, then keeps that panel typed in m_shop_ban_shiwan_01.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Shop
{
    /// <summary>
    /// Gift offer screen holding the offer panel.
    /// </summary>
    public class UI_shop_shiwan_01main : GComponent
    {
        public UI_shop_ban_shiwan_01 m_shop_ban_shiwan_01;
        public const string URL = "ui://sh9p5j3ushp00";

        public static UI_shop_shiwan_01main CreateInstance()
        {
            return (UI_shop_shiwan_01main)UIPackage.CreateObject("Shop", "shop_shiwan_01main");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Works only when the nested child was built as UI_shop_ban_shiwan_01; if it came back
            // as a base FairyGUI type, the cast throws.
            m_shop_ban_shiwan_01 = (UI_shop_ban_shiwan_01)GetChild("shop_ban_shiwan_01");
        }
    }
}
