/*
 * Typed view of one gift entry. CreateInstance makes the item from the Shop package, and
 * ConstructFromXML, after the base build, caches the loader, two text fields and the buy button
 * for the code that fills and wires the entry.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Shop
{
    /// <summary>
    /// One gift: its picture, price, original price and buy button.
    /// </summary>
    public class UI_shop_gift_ban : GComponent
    {
        public GLoader m_zzq_libao;
        public GTextField m_font_xianjia;
        public GTextField m_font_yuanjia;
        public GButton m_btn_buy;
        public const string URL = "ui://sh9p5j3ushe02";

        public static UI_shop_gift_ban CreateInstance()
        {
            return (UI_shop_gift_ban)UIPackage.CreateObject("Shop", "shop_gift_ban");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_zzq_libao = (GLoader)GetChild("zzq_libao");
            m_font_xianjia = (GTextField)GetChild("font_xianjia");
            m_font_yuanjia = (GTextField)GetChild("font_yuanjia");
            // The btn_buy child must be a GButton or a subclass, or this cast throws.
            m_btn_buy = (GButton)GetChild("btn_buy");
        }
    }
}
