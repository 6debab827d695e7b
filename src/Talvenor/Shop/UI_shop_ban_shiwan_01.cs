/*
 * Component subclass that holds a loader, two price text fields, two buttons and two transitions
 * named OpenPanel and ClosePanel, all fetched in ConstructFromXML. CreateInstance builds it from
 * the Shop package, which works once ShopBinder.BindAll has registered its URL.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Shop
{
    /// <summary>
    /// Gift offer panel: gift picture, current and original price, buy and close buttons.
    /// </summary>
    public class UI_shop_ban_shiwan_01 : GComponent
    {
        public GLoader m_zzq_libao;
        public GTextField m_font_xianjia;
        public GTextField m_font_yuanjia;
        public GButton m_shop_button_new;
        public GButton m_shop_button_new_1;
        /// <summary>
        /// The class starts neither transition; callers play them. Either field stays null if the
        /// item has no transition of that name.
        /// </summary>
        public Transition m_OpenPanel;
        public Transition m_ClosePanel;
        public const string URL = "ui://sh9p5j3ushp01";

        public static UI_shop_ban_shiwan_01 CreateInstance()
        {
            return (UI_shop_ban_shiwan_01)UIPackage.CreateObject("Shop", "shop_ban_shiwan_01");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_zzq_libao = (GLoader)GetChild("zzq_libao");
            m_font_xianjia = (GTextField)GetChild("font_xianjia");
            m_font_yuanjia = (GTextField)GetChild("font_yuanjia");
            m_shop_button_new = (GButton)GetChild("shop_button_new");
            m_shop_button_new_1 = (GButton)GetChild("shop_button_new_1");
            m_OpenPanel = GetTransition("OpenPanel");
            m_ClosePanel = GetTransition("ClosePanel");
        }
    }
}
