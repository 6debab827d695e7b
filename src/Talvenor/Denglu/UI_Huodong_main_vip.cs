/*
 * Binds the Huodong_main_vip component: controllers have and c2, five images, three
 * UI_Huodong_main_vipban panels, a UI_Open_12 button and a GGraph. Each is found by name after the
 * base setup. CreateInstance builds the component from the Denglu package and casts it.
 * UI_Huodong_main_1 holds one of these as its child n42.
 */
namespace Talvenor.Denglu
{
    using FairyGUI;
    using FairyGUI.Utils;

    public class UI_Huodong_main_vip : GComponent
    {
        /// <summary>
        /// The controller is named have rather than c1. Lookups are by exact name, so the field
        /// follows that name.
        /// </summary>
        public Controller m_have;
        public Controller m_c2;
        public GImage m_n0;
        public GImage m_n13;
        public GImage m_n5;
        public GImage m_n8;
        /// <summary>
        /// Three panels of the same vipban type, suffixed 01 to 03. Each binds its own controllers,
        /// buttons and transition when it is built.
        /// </summary>
        public UI_Huodong_main_vipban m_Huodong_main_vipban_01;
        public UI_Huodong_main_vipban m_Huodong_main_vipban_02;
        public UI_Huodong_main_vipban m_Huodong_main_vipban_03;
        public UI_Open_12 m_Open_12;
        /// <summary>
        /// A GGraph child. Nothing in this class draws into it or fills it.
        /// </summary>
        public GGraph m_graph_model;
        public GImage m_n14;
        public const string URL = "ui://jx2h9magm58w2u";

        public static UI_Huodong_main_vip CreateInstance()
        {
            return (UI_Huodong_main_vip) UIPackage.CreateObject("Denglu", "Huodong_main_vip");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_have = base.GetController("have");
            this.m_c2 = base.GetController("c2");
            this.m_n0 = (GImage) base.GetChild("n0");
            this.m_n13 = (GImage) base.GetChild("n13");
            this.m_n5 = (GImage) base.GetChild("n5");
            this.m_n8 = (GImage) base.GetChild("n8");
            this.m_Huodong_main_vipban_01 = (UI_Huodong_main_vipban) base.GetChild("Huodong_main_vipban_01");
            this.m_Huodong_main_vipban_02 = (UI_Huodong_main_vipban) base.GetChild("Huodong_main_vipban_02");
            this.m_Huodong_main_vipban_03 = (UI_Huodong_main_vipban) base.GetChild("Huodong_main_vipban_03");
            this.m_Open_12 = (UI_Open_12) base.GetChild("Open_12");
            this.m_graph_model = (GGraph) base.GetChild("graph_model");
            this.m_n14 = (GImage) base.GetChild("n14");
        }
    }
}
