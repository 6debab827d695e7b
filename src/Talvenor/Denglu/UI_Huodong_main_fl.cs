/*
 * Binds the Huodong_main_fl component: controller c1, two images, a GList, a text field and three
 * buttons. Each is found by name after the base setup runs. CreateInstance builds the component
 * from the Denglu package and casts the result to this type.
 */
namespace Talvenor.Denglu
{
    using FairyGUI;
    using FairyGUI.Utils;

    public class UI_Huodong_main_fl : GComponent
    {
        public Controller m_c1;
        public GImage m_n0;
        public GList m_iem_list;
        public GTextField m_font_qiandao;
        public UI_Open_09 m_Open_09;
        public UI_Open_08 m_Open_08;
        /// <summary>
        /// A second, separate child of the same UI_Open_08 button type, found under its own name
        /// Open_08_no. It is not the same object as m_Open_08.
        /// </summary>
        public UI_Open_08 m_Open_08_no;
        public GImage m_huodong_ban_08;
        public const string URL = "ui://jx2h9magpntp1r";

        public static UI_Huodong_main_fl CreateInstance()
        {
            return (UI_Huodong_main_fl) UIPackage.CreateObject("Denglu", "Huodong_main_fl");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_c1 = base.GetController("c1");
            this.m_n0 = (GImage) base.GetChild("n0");
            this.m_iem_list = (GList) base.GetChild("iem_list");
            this.m_font_qiandao = (GTextField) base.GetChild("font_qiandao");
            this.m_Open_09 = (UI_Open_09) base.GetChild("Open_09");
            this.m_Open_08 = (UI_Open_08) base.GetChild("Open_08");
            this.m_Open_08_no = (UI_Open_08) base.GetChild("Open_08_no");
            this.m_huodong_ban_08 = (GImage) base.GetChild("huodong_ban_08");
        }
    }
}
