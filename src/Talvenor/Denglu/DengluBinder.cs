/*
 * Pairs each Denglu package item URL with the C# class to build for it through
 * UIObjectFactory.SetPackageItemExtension. UIPackage.CreateObject and children created from the
 * package then produce those subclasses and run their ConstructFromXML. Nothing here creates
 * objects; it only fills the factory's table, and the effect reaches only objects created after
 * the call. The Cover classes in this document follow the same scheme, each exposing a URL
 * constant and casting in CreateInstance.
 */
using FairyGUI;

namespace Talvenor.Denglu
{
    /// <summary>
    /// Registers every activity-centre package class with the UI factory.
    /// </summary>
    public class DengluBinder
    {
        /// <summary>
        /// Empty constructor; BindAll is static, so no instance is needed to register anything.
        /// </summary>
        public DengluBinder()
        {
        }

        /// <summary>
        /// Must run before any Denglu item is created.
        /// </summary>
        public static void BindAll()
        {
            // Each call keys on the class's URL constant, so the package item and the class must
            // agree. An item whose URL isn't registered is built as its plain base type, and a
            // cast to the subclass then throws.
            UIObjectFactory.SetPackageItemExtension(UI_close.URL, typeof(UI_close));
            UIObjectFactory.SetPackageItemExtension(UI_huodong_button_anjila.URL, typeof(UI_huodong_button_anjila));
            UIObjectFactory.SetPackageItemExtension(UI_huodong_button_cz.URL, typeof(UI_huodong_button_cz));
            UIObjectFactory.SetPackageItemExtension(UI_huodong_button_dhm.URL, typeof(UI_huodong_button_dhm));
            UIObjectFactory.SetPackageItemExtension(UI_huodong_button_gonggao.URL, typeof(UI_huodong_button_gonggao));
            UIObjectFactory.SetPackageItemExtension(UI_huodong_button_lbrw.URL, typeof(UI_huodong_button_lbrw));
            UIObjectFactory.SetPackageItemExtension(UI_huodong_button_lbtj.URL, typeof(UI_huodong_button_lbtj));
            UIObjectFactory.SetPackageItemExtension(UI_huodong_button_qdjl.URL, typeof(UI_huodong_button_qdjl));
            UIObjectFactory.SetPackageItemExtension(UI_huodong_button_rchd.URL, typeof(UI_huodong_button_rchd));
            UIObjectFactory.SetPackageItemExtension(UI_huodong_button_seven.URL, typeof(UI_huodong_button_seven));
            UIObjectFactory.SetPackageItemExtension(UI_huodong_button_seven2.URL, typeof(UI_huodong_button_seven2));
            UIObjectFactory.SetPackageItemExtension(UI_huodong_button_vip.URL, typeof(UI_huodong_button_vip));
            UIObjectFactory.SetPackageItemExtension(UI_huodong_button_yxgg.URL, typeof(UI_huodong_button_yxgg));
            // Containers whose fields are typed as these subclasses rely on this registration too,
            // since their children are built through the same factory.
            UIObjectFactory.SetPackageItemExtension(UI_Huodong_main_1.URL, typeof(UI_Huodong_main_1));
            UIObjectFactory.SetPackageItemExtension(UI_Huodong_main_dhm.URL, typeof(UI_Huodong_main_dhm));
            UIObjectFactory.SetPackageItemExtension(UI_Huodong_main_fl.URL, typeof(UI_Huodong_main_fl));
            UIObjectFactory.SetPackageItemExtension(UI_Huodong_main_item.URL, typeof(UI_Huodong_main_item));
            UIObjectFactory.SetPackageItemExtension(UI_Huodong_main_JL.URL, typeof(UI_Huodong_main_JL));
            UIObjectFactory.SetPackageItemExtension(UI_Huodong_main_lbtj.URL, typeof(UI_Huodong_main_lbtj));
            UIObjectFactory.SetPackageItemExtension(UI_Huodong_main_qd.URL, typeof(UI_Huodong_main_qd));
            UIObjectFactory.SetPackageItemExtension(UI_Huodong_main_qr.URL, typeof(UI_Huodong_main_qr));
            UIObjectFactory.SetPackageItemExtension(UI_Huodong_main_rw.URL, typeof(UI_Huodong_main_rw));
            UIObjectFactory.SetPackageItemExtension(UI_Huodong_main_rwban.URL, typeof(UI_Huodong_main_rwban));
            UIObjectFactory.SetPackageItemExtension(UI_Huodong_main_sc.URL, typeof(UI_Huodong_main_sc));
            UIObjectFactory.SetPackageItemExtension(UI_Huodong_main_tanchu.URL, typeof(UI_Huodong_main_tanchu));
            UIObjectFactory.SetPackageItemExtension(UI_Huodong_main_tanchu_1.URL, typeof(UI_Huodong_main_tanchu_1));
            UIObjectFactory.SetPackageItemExtension(UI_Huodong_main_tj.URL, typeof(UI_Huodong_main_tj));
            UIObjectFactory.SetPackageItemExtension(UI_Huodong_main_vip.URL, typeof(UI_Huodong_main_vip));
            UIObjectFactory.SetPackageItemExtension(UI_Huodong_main_vipban.URL, typeof(UI_Huodong_main_vipban));
            // Each registered type must derive from the base the package item would be built as,
            // such as GComponent or GButton, because the factory creates the registered type in
            // its place.
            UIObjectFactory.SetPackageItemExtension(UI_Open_05.URL, typeof(UI_Open_05));
            UIObjectFactory.SetPackageItemExtension(UI_Open_06.URL, typeof(UI_Open_06));
            UIObjectFactory.SetPackageItemExtension(UI_Open_07.URL, typeof(UI_Open_07));
            UIObjectFactory.SetPackageItemExtension(UI_Open_08.URL, typeof(UI_Open_08));
            UIObjectFactory.SetPackageItemExtension(UI_Open_09.URL, typeof(UI_Open_09));
            UIObjectFactory.SetPackageItemExtension(UI_Open_10.URL, typeof(UI_Open_10));
            UIObjectFactory.SetPackageItemExtension(UI_Open_11.URL, typeof(UI_Open_11));
            UIObjectFactory.SetPackageItemExtension(UI_Open_12.URL, typeof(UI_Open_12));
            UIObjectFactory.SetPackageItemExtension(UI_Open_13.URL, typeof(UI_Open_13));
            UIObjectFactory.SetPackageItemExtension(UI_Open_14.URL, typeof(UI_Open_14));
        }
    }
}
