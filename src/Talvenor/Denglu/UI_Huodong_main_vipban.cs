/*
 * Binds the Huodong_main_vipban component: controllers c1 and c2, four images, a title text field,
 * three buttons of different Open types, and transition t0. Each is found by name after the base
 * setup. UI_Huodong_main_vip holds three of these.
 */
namespace Talvenor.Denglu
{
    using FairyGUI;
    using FairyGUI.Utils;

    public class UI_Huodong_main_vipban : GComponent
    {
        public Controller m_c1;
        public Controller m_c2;
        public GImage m_n12;
        public GImage m_n0;
        public GImage m_n1;
        public GImage m_n2;
        public GTextField m_title_02;
        public UI_Open_13 m_Open_13;
        public UI_Open_10 m_Open_10;
        public UI_Open_09 m_Open_09;
        /// <summary>
        /// Transition t0 is only looked up here, not played.
        /// </summary>
        public Transition m_t0;
        public const string URL = "ui://jx2h9magm58w2w";

        public static UI_Huodong_main_vipban CreateInstance()
        {
            return (UI_Huodong_main_vipban) UIPackage.CreateObject("Denglu", "Huodong_main_vipban");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_c1 = base.GetController("c1");
            this.m_c2 = base.GetController("c2");
            this.m_n12 = (GImage) base.GetChild("n12");
            this.m_n0 = (GImage) base.GetChild("n0");
            this.m_n1 = (GImage) base.GetChild("n1");
            this.m_n2 = (GImage) base.GetChild("n2");
            this.m_title_02 = (GTextField) base.GetChild("title_02");
            this.m_Open_13 = (UI_Open_13) base.GetChild("Open_13");
            this.m_Open_10 = (UI_Open_10) base.GetChild("Open_10");
            this.m_Open_09 = (UI_Open_09) base.GetChild("Open_09");
            this.m_t0 = base.GetTransition("t0");
        }
    }
}
