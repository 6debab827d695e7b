/*
 * Binds the Huodong_main_sc component: controller c1, a loader, two text fields, an image and two
 * buttons. Each is found by name after the base setup. CreateInstance builds the component from
 * the Denglu package and casts it to this type.
 */
namespace Talvenor.Denglu
{
    using FairyGUI;
    using FairyGUI.Utils;

    public class UI_Huodong_main_sc : GComponent
    {
        public Controller m_c1;
        public GLoader m_zzq_lb;
        public GTextField m_font_yuanjia;
        public GTextField m_font_xianjia;
        public GImage m_shop_line;
        /// <summary>
        /// UI_Open_06 and UI_Open_05 are separate button classes with the same two parts, an image
        /// and a title text field.
        /// </summary>
        public UI_Open_06 m_Open_06;
        public UI_Open_05 m_Open_05;
        public const string URL = "ui://jx2h9magpntp1n";

        public static UI_Huodong_main_sc CreateInstance()
        {
            return (UI_Huodong_main_sc) UIPackage.CreateObject("Denglu", "Huodong_main_sc");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_c1 = base.GetController("c1");
            this.m_zzq_lb = (GLoader) base.GetChild("zzq_lb");
            this.m_font_yuanjia = (GTextField) base.GetChild("font_yuanjia");
            this.m_font_xianjia = (GTextField) base.GetChild("font_xianjia");
            this.m_shop_line = (GImage) base.GetChild("shop_line");
            this.m_Open_06 = (UI_Open_06) base.GetChild("Open_06");
            this.m_Open_05 = (UI_Open_05) base.GetChild("Open_05");
        }
    }
}
