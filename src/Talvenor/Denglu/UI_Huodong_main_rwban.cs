/*
 * Binds the Huodong_main_rwban component: controller c1, three images and a rich text field. Each
 * is found by name after the base setup runs.
 */
namespace Talvenor.Denglu
{
    using FairyGUI;
    using FairyGUI.Utils;

    public class UI_Huodong_main_rwban : GComponent
    {
        public Controller m_c1;
        public GImage m_n0;
        public GImage m_n1;
        public GRichTextField m_taskdes;
        public GImage m_n13;
        public const string URL = "ui://jx2h9magnl9u1y";

        public static UI_Huodong_main_rwban CreateInstance()
        {
            return (UI_Huodong_main_rwban) UIPackage.CreateObject("Denglu", "Huodong_main_rwban");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_c1 = base.GetController("c1");
            this.m_n0 = (GImage) base.GetChild("n0");
            this.m_n1 = (GImage) base.GetChild("n1");
            // A GRichTextField rather than a GTextField, so it can show formatted rich text.
            this.m_taskdes = (GRichTextField) base.GetChild("taskdes");
            this.m_n13 = (GImage) base.GetChild("n13");
        }
    }
}
