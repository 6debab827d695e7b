/*
 * Binds the Huodong_main_JL component: controller c1, four images, a loader, a number text field
 * and transition t0. Each is found by name in ConstructFromXML after the base setup.
 * CreateInstance builds the component from the Denglu package and casts it, so this type must be
 * the registered extension for that resource.
 */
namespace Talvenor.Denglu
{
    using FairyGUI;
    using FairyGUI.Utils;

    public class UI_Huodong_main_JL : GComponent
    {
        public Controller m_c1;
        public GImage m_icon;
        public GImage m_shangguang;
        public GLoader m_zzq_jl_01;
        public GTextField m_font_num_01;
        public GImage m_n1;
        public GImage m_n6;
        public GImage m_n7;
        public Transition m_t0;
        public const string URL = "ui://jx2h9magnl9u1t";

        public static UI_Huodong_main_JL CreateInstance()
        {
            return (UI_Huodong_main_JL) UIPackage.CreateObject("Denglu", "Huodong_main_JL");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_c1 = base.GetController("c1");
            this.m_icon = (GImage) base.GetChild("icon");
            this.m_shangguang = (GImage) base.GetChild("shangguang");
            this.m_zzq_jl_01 = (GLoader) base.GetChild("zzq_jl_01");
            this.m_font_num_01 = (GTextField) base.GetChild("font_num_01");
            this.m_n1 = (GImage) base.GetChild("n1");
            this.m_n6 = (GImage) base.GetChild("n6");
            this.m_n7 = (GImage) base.GetChild("n7");
            // Transition t0 is only looked up. It is not played here.
            this.m_t0 = base.GetTransition("t0");
        }
    }
}
