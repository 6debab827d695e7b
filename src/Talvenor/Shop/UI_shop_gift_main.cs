/*
 * Typed gift offer view that keeps the gifts list and the close button, both looked up by name
 * after the base build.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Shop
{
    /// <summary>
    /// Gift offer: one row per gift and a close button.
    /// </summary>
    public class UI_shop_gift_main : GComponent
    {
        public GList m_gifts;
        public GButton m_btn_close;
        public const string URL = "ui://sh9p5j3ushe01";

        public static UI_shop_gift_main CreateInstance()
        {
            return (UI_shop_gift_main)UIPackage.CreateObject("Shop", "shop_gift_main");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // The cast requires the gifts child to be a GList; any other type throws.
            m_gifts = (GList)GetChild("gifts");
            m_btn_close = (GButton)GetChild("btn_close");
        }
    }
}
