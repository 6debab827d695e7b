/*
 * Maps each Shop package item URL to its C# subclass through UIObjectFactory.
 * UIPackage.CreateObject, as used by UI_shop_ban_shiwan_01.CreateInstance, then builds the
 * subclass, and the cast there succeeds.
 */
using FairyGUI;

namespace Talvenor.Shop
{
    /// <summary>
    /// Registers the shop package classes with the UI factory.
    /// </summary>
    public class ShopBinder
    {
        /// <summary>
        /// Holds no state; BindAll is static and is called on the type.
        /// </summary>
        public ShopBinder()
        {
        }

        /// <summary>
        /// Must run before any Shop item is created.
        /// </summary>
        public static void BindAll()
        {
            // A registration affects only objects created after it; items built earlier keep their
            // plain base type.
            UIObjectFactory.SetPackageItemExtension(UI_shop_shiwan_01main.URL, typeof(UI_shop_shiwan_01main));
            UIObjectFactory.SetPackageItemExtension(UI_shop_ban_shiwan_01.URL, typeof(UI_shop_ban_shiwan_01));
            UIObjectFactory.SetPackageItemExtension(UI_shop_shiwan_02main.URL, typeof(UI_shop_shiwan_02main));
            UIObjectFactory.SetPackageItemExtension(UI_shop_ban_shiwan_03.URL, typeof(UI_shop_ban_shiwan_03));
            UIObjectFactory.SetPackageItemExtension(UI_shop_button_price.URL, typeof(UI_shop_button_price));
            UIObjectFactory.SetPackageItemExtension(UI_shop_gxhd.URL, typeof(UI_shop_gxhd));
            UIObjectFactory.SetPackageItemExtension(UI_shop_main.URL, typeof(UI_shop_main));
            UIObjectFactory.SetPackageItemExtension(UI_shop_gift_main.URL, typeof(UI_shop_gift_main));
            UIObjectFactory.SetPackageItemExtension(UI_shop_gift_ban.URL, typeof(UI_shop_gift_ban));
        }
    }
}
