/*
 * Registers nine Z_Zhifu wrapper classes with UIObjectFactory by their URL constants. Components
 * built from this package then come out as their typed classes, including nested ones such as
 * btn_next inside con_pinglun.
 */
using FairyGUI;

namespace Talvenor.Z_Zhifu
{
	public class Z_ZhifuBinder
	{
		public Z_ZhifuBinder()
		{
		}

		public static void BindAll()
		{
			// The order of these calls does not matter, since each sets one URL's mapping; what
			// matters is that BindAll runs before the first creation.
			UIObjectFactory.SetPackageItemExtension(UI_btn_close.URL, typeof(UI_btn_close));
			UIObjectFactory.SetPackageItemExtension(UI_btn_next.URL, typeof(UI_btn_next));
			UIObjectFactory.SetPackageItemExtension(UI_con_pinglun.URL, typeof(UI_con_pinglun));
			UIObjectFactory.SetPackageItemExtension(UI_PL_main.URL, typeof(UI_PL_main));
			UIObjectFactory.SetPackageItemExtension(UI_btn_gold.URL, typeof(UI_btn_gold));
			UIObjectFactory.SetPackageItemExtension(UI_Zhifu_main.URL, typeof(UI_Zhifu_main));
			UIObjectFactory.SetPackageItemExtension(UI_common_weixin.URL, typeof(UI_common_weixin));
			UIObjectFactory.SetPackageItemExtension(UI_common_zhifubao.URL, typeof(UI_common_zhifubao));
			UIObjectFactory.SetPackageItemExtension(UI_Zhifu_main_1.URL, typeof(UI_Zhifu_main_1));
		}
	}
}
