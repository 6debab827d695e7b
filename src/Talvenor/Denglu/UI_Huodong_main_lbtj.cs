/*
 * Binds the Huodong_main_lbtj component: four UI_Huodong_main_tj children numbered 01 to 04, plus
 * four images. Each is found by name after the base setup. FairyGUI fully builds each tj child,
 * including its own ConstructFromXML, before this method runs. That means the inner controller,
 * buttons and text of each child are already bound when it is stored here.
 */
namespace Talvenor.Denglu
{
    using FairyGUI;
    using FairyGUI.Utils;

    public class UI_Huodong_main_lbtj : GComponent
    {
        /// <summary>
        /// The four tj children differ only by a name suffix with an underscore.
        /// UI_Huodong_main_tanchu_1 names its own tj children without one, so the names are not
        /// interchangeable.
        /// </summary>
        public UI_Huodong_main_tj m_Huodong_main_tj_01;
        public UI_Huodong_main_tj m_Huodong_main_tj_02;
        public UI_Huodong_main_tj m_Huodong_main_tj_03;
        public UI_Huodong_main_tj m_Huodong_main_tj_04;
        public GImage m_n8;
        public GImage m_n9;
        public GImage m_n10;
        public GImage m_n11;
        public const string URL = "ui://jx2h9magnl9u1u";

        public static UI_Huodong_main_lbtj CreateInstance()
        {
            return (UI_Huodong_main_lbtj) UIPackage.CreateObject("Denglu", "Huodong_main_lbtj");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_Huodong_main_tj_01 = (UI_Huodong_main_tj) base.GetChild("Huodong_main_tj_01");
            this.m_Huodong_main_tj_02 = (UI_Huodong_main_tj) base.GetChild("Huodong_main_tj_02");
            this.m_Huodong_main_tj_03 = (UI_Huodong_main_tj) base.GetChild("Huodong_main_tj_03");
            this.m_Huodong_main_tj_04 = (UI_Huodong_main_tj) base.GetChild("Huodong_main_tj_04");
            this.m_n8 = (GImage) base.GetChild("n8");
            this.m_n9 = (GImage) base.GetChild("n9");
            this.m_n10 = (GImage) base.GetChild("n10");
            this.m_n11 = (GImage) base.GetChild("n11");
        }
    }
}
