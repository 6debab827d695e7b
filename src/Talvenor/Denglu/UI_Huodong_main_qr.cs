/*
 * Binds the Huodong_main_qr component: three controllers, a GList, two images, a text field and
 * four buttons. Each is looked up by name after the base setup. A missing name leaves its field
 * null, and a child of the wrong type makes its cast throw.
 */
namespace Talvenor.Denglu
{
    using FairyGUI;
    using FairyGUI.Utils;

    public class UI_Huodong_main_qr : GComponent
    {
        /// <summary>
        /// Three controllers, c1 to c3, are bound. Their pages and what they switch are defined in
        /// the package.
        /// </summary>
        public Controller m_c1;
        public Controller m_c2;
        public Controller m_c3;
        public GList m_list_jiangli;
        public GImage m_denglu_tb_04;
        public GTextField m_font_buqian;
        public GImage m_denglu_tb_03;
        /// <summary>
        /// Four buttons follow: UI_Open_07, UI_huodong_button_anjila, UI_Open_08 and UI_Open_09.
        /// Each is built, with its own parts bound, before this method reads it.
        /// </summary>
        public UI_Open_07 m_Open_07;
        public UI_huodong_button_anjila m_huodong_button_anjila;
        public UI_Open_08 m_Open_08;
        public UI_Open_09 m_Open_09;
        public const string URL = "ui://jx2h9magpntp1p";

        public static UI_Huodong_main_qr CreateInstance()
        {
            return (UI_Huodong_main_qr) UIPackage.CreateObject("Denglu", "Huodong_main_qr");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_c1 = base.GetController("c1");
            this.m_c2 = base.GetController("c2");
            this.m_c3 = base.GetController("c3");
            this.m_list_jiangli = (GList) base.GetChild("list_jiangli");
            this.m_denglu_tb_04 = (GImage) base.GetChild("denglu_tb_04");
            this.m_font_buqian = (GTextField) base.GetChild("font_buqian");
            this.m_denglu_tb_03 = (GImage) base.GetChild("denglu_tb_03");
            this.m_Open_07 = (UI_Open_07) base.GetChild("Open_07");
            this.m_huodong_button_anjila = (UI_huodong_button_anjila) base.GetChild("huodong_button_anjila");
            this.m_Open_08 = (UI_Open_08) base.GetChild("Open_08");
            this.m_Open_09 = (UI_Open_09) base.GetChild("Open_09");
        }
    }
}
