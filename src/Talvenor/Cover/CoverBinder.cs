/*
 * Registers the Cover package's item URLs with FairyGUI's global UIObjectFactory, so created items
 * and nested children come out as these typed subclasses. BindAll has to run before
 * UI_Main_yuchang is built, because that screen's ConstructFromXML casts its children to these
 * classes. A child built as a plain GButton or GComponent would make those casts throw.
 */
using FairyGUI;

namespace Talvenor.Cover
{
    /// <summary>
    /// Registers the fish-farm screen's package classes with the UI factory.
    /// </summary>
    public class CoverBinder
    {
        public CoverBinder()
        {
        }

        /// <summary>
        /// Must run before any Cover item is created.
        /// </summary>
        public static void BindAll()
        {
            // The order of these registrations carries no meaning. Each call sets an independent
            // URL key, so the root screen can be listed before its children.
            UIObjectFactory.SetPackageItemExtension(UI_Main_yuchang.URL, typeof(UI_Main_yuchang));
            UIObjectFactory.SetPackageItemExtension(UI_con_role.URL, typeof(UI_con_role));
            UIObjectFactory.SetPackageItemExtension(UI_btn_free.URL, typeof(UI_btn_free));
            UIObjectFactory.SetPackageItemExtension(UI_yc_button_00.URL, typeof(UI_yc_button_00));
            UIObjectFactory.SetPackageItemExtension(UI_yc_newbutton_06.URL, typeof(UI_yc_newbutton_06));
            UIObjectFactory.SetPackageItemExtension(UI_yc_canguan.URL, typeof(UI_yc_canguan));
            UIObjectFactory.SetPackageItemExtension(UI_tanhao.URL, typeof(UI_tanhao));
            UIObjectFactory.SetPackageItemExtension(UI_yc_yangzhi.URL, typeof(UI_yc_yangzhi));
            UIObjectFactory.SetPackageItemExtension(UI_Task_Button_new2.URL, typeof(UI_Task_Button_new2));
            UIObjectFactory.SetPackageItemExtension(UI_yc_heart.URL, typeof(UI_yc_heart));
            UIObjectFactory.SetPackageItemExtension(UI_yc_chuizi.URL, typeof(UI_yc_chuizi));
            UIObjectFactory.SetPackageItemExtension(UI_btn_recharge.URL, typeof(UI_btn_recharge));
            UIObjectFactory.SetPackageItemExtension(UI_Menu.URL, typeof(UI_Menu));
            UIObjectFactory.SetPackageItemExtension(UI_yc_lvup.URL, typeof(UI_yc_lvup));
            UIObjectFactory.SetPackageItemExtension(UI_yc_cover_button_01.URL, typeof(UI_yc_cover_button_01));
            UIObjectFactory.SetPackageItemExtension(UI_yc_cover_button_02.URL, typeof(UI_yc_cover_button_02));
            UIObjectFactory.SetPackageItemExtension(UI_yc_cover_button_03.URL, typeof(UI_yc_cover_button_03));
            UIObjectFactory.SetPackageItemExtension(UI_yc_tb.URL, typeof(UI_yc_tb));
            UIObjectFactory.SetPackageItemExtension(UI_yc_tb_main.URL, typeof(UI_yc_tb_main));
            // UI_Map, UI_Fish_up and UI_Level_maxItem, registered here and below, are not fields
            // of UI_Main_yuchang. Their entries serve their own CreateInstance casts and any
            // component that nests them.
            UIObjectFactory.SetPackageItemExtension(UI_Map.URL, typeof(UI_Map));
            UIObjectFactory.SetPackageItemExtension(UI_yc_siyang.URL, typeof(UI_yc_siyang));
            UIObjectFactory.SetPackageItemExtension(UI_Fish_up.URL, typeof(UI_Fish_up));
            UIObjectFactory.SetPackageItemExtension(UI_Level_maxItem.URL, typeof(UI_Level_maxItem));
            UIObjectFactory.SetPackageItemExtension(UI_yc_plusTime.URL, typeof(UI_yc_plusTime));
        }
    }
}
