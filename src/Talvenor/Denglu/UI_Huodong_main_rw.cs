/*
 * Binds the Huodong_main_rw component: controller c1, a banner loader, a GList, two buttons and a
 * text field. Each is found by name after the base setup. CreateInstance builds it from the Denglu
 * package and casts it.
 */
namespace Talvenor.Denglu
{
    using FairyGUI;
    using FairyGUI.Utils;

    public class UI_Huodong_main_rw : GComponent
    {
        public Controller m_c1;
        public GLoader m_zzq_banner;
        public GList m_list_rw;
        public UI_Open_10 m_Open_10;
        public UI_Open_09 m_Open_09;
        /// <summary>
        /// A plain GTextField. Nothing in this class sets its text.
        /// </summary>
        public GTextField m_remaintime;
        public const string URL = "ui://jx2h9magnl9u1x";

        public static UI_Huodong_main_rw CreateInstance()
        {
            return (UI_Huodong_main_rw) UIPackage.CreateObject("Denglu", "Huodong_main_rw");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_c1 = base.GetController("c1");
            this.m_zzq_banner = (GLoader) base.GetChild("zzq_banner");
            this.m_list_rw = (GList) base.GetChild("list_rw");
            this.m_Open_10 = (UI_Open_10) base.GetChild("Open_10");
            this.m_Open_09 = (UI_Open_09) base.GetChild("Open_09");
            this.m_remaintime = (GTextField) base.GetChild("remaintime");
        }
    }
}
