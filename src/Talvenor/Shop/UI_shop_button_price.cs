/*
 * Typed price button: ConstructFromXML runs the base GButton build, then caches the title_01 text
 * field for callers to set, leaving it null if no child has that name.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Shop
{
    /// <summary>
    /// Buy button showing the price.
    /// </summary>
    public class UI_shop_button_price : GButton
    {
        public GTextField m_title_01;
        public const string URL = "ui://sh9p5j3ushp04";

        public static UI_shop_button_price CreateInstance()
        {
            return (UI_shop_button_price)UIPackage.CreateObject("Shop", "shop_button_price");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_title_01 = (GTextField)GetChild("title_01");
        }
    }
}
