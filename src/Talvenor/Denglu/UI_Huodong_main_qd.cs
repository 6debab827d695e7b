/*
 * Binds the Huodong_main_qd component: controller c1, a banner loader, an image, four text fields,
 * a second loader, a GList and two buttons. Each is found by name after the base setup.
 * CreateInstance builds the component from the Denglu package and casts it to this type.
 */
namespace Talvenor.Denglu
{
    using FairyGUI;
    using FairyGUI.Utils;

    public class UI_Huodong_main_qd : GComponent
    {
        public Controller m_c1;
        public GLoader m_zzq_banner;
        public GImage m_n1;
        public GTextField m_font_xianjia;
        public GTextField m_font_day;
        /// <summary>
        /// font_jiangli_1 and font_jiangli are two separate text fields with distinct names.
        /// </summary>
        public GTextField m_font_jiangli_1;
        public GTextField m_font_jiangli;
        public GLoader m_zzq_jl_01;
        public GList m_list_jl;
        /// <summary>
        /// The two buttons are bound under the names buttonrepair and buttongetreward, as
        /// UI_Open_07 and UI_Open_10. Each binds its own parts when it is built.
        /// </summary>
        public UI_Open_07 m_buttonrepair;
        public UI_Open_10 m_buttongetreward;
        public const string URL = "ui://jx2h9magnl9u1s";

        public static UI_Huodong_main_qd CreateInstance()
        {
            return (UI_Huodong_main_qd) UIPackage.CreateObject("Denglu", "Huodong_main_qd");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_c1 = base.GetController("c1");
            this.m_zzq_banner = (GLoader) base.GetChild("zzq_banner");
            this.m_n1 = (GImage) base.GetChild("n1");
            this.m_font_xianjia = (GTextField) base.GetChild("font_xianjia");
            this.m_font_day = (GTextField) base.GetChild("font_day");
            this.m_font_jiangli_1 = (GTextField) base.GetChild("font_jiangli_1");
            this.m_font_jiangli = (GTextField) base.GetChild("font_jiangli");
            this.m_zzq_jl_01 = (GLoader) base.GetChild("zzq_jl_01");
            this.m_list_jl = (GList) base.GetChild("list_jl");
            this.m_buttonrepair = (UI_Open_07) base.GetChild("buttonrepair");
            this.m_buttongetreward = (UI_Open_10) base.GetChild("buttongetreward");
        }
    }
}
