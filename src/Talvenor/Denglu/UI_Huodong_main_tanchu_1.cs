/*
 * Binds the Huodong_main_tanchu_1 component: an image, a UI_close button, four UI_Huodong_main_tj
 * children named tj01 to tj04, and the OpenPanel and ClosePanel transitions. Each is found by name
 * after the base setup. CreateInstance builds the component from the Denglu package and casts it.
 */
namespace Talvenor.Denglu
{
    using FairyGUI;
    using FairyGUI.Utils;

    public class UI_Huodong_main_tanchu_1 : GComponent
    {
        public GImage m_n0;
        public UI_close m_close;
        public UI_Huodong_main_tj m_Huodong_main_tj01;
        public UI_Huodong_main_tj m_Huodong_main_tj02;
        public UI_Huodong_main_tj m_Huodong_main_tj03;
        public UI_Huodong_main_tj m_Huodong_main_tj04;
        /// <summary>
        /// Both transitions are only fetched by name. Nothing in this class plays them.
        /// </summary>
        public Transition m_OpenPanel;
        public Transition m_ClosePanel;
        public const string URL = "ui://jx2h9magnl9u21";

        public static UI_Huodong_main_tanchu_1 CreateInstance()
        {
            return (UI_Huodong_main_tanchu_1) UIPackage.CreateObject("Denglu", "Huodong_main_tanchu_1");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_n0 = (GImage) base.GetChild("n0");
            this.m_close = (UI_close) base.GetChild("close");
            this.m_Huodong_main_tj01 = (UI_Huodong_main_tj) base.GetChild("Huodong_main_tj01");
            this.m_Huodong_main_tj02 = (UI_Huodong_main_tj) base.GetChild("Huodong_main_tj02");
            this.m_Huodong_main_tj03 = (UI_Huodong_main_tj) base.GetChild("Huodong_main_tj03");
            this.m_Huodong_main_tj04 = (UI_Huodong_main_tj) base.GetChild("Huodong_main_tj04");
            this.m_OpenPanel = base.GetTransition("OpenPanel");
            this.m_ClosePanel = base.GetTransition("ClosePanel");
        }
    }
}
