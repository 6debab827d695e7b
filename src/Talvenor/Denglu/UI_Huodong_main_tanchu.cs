/*
 * Binds the Huodong_main_tanchu component to an image and one inner UI_Huodong_main_tanchu_1
 * panel. The inner panel binds its own close button, four tj children and transitions.
 */
namespace Talvenor.Denglu
{
    using FairyGUI;
    using FairyGUI.Utils;

    public class UI_Huodong_main_tanchu : GComponent
    {
        public GImage m_n0;
        public UI_Huodong_main_tanchu_1 m_Huodong_main_tanchu_1;
        public const string URL = "ui://jx2h9magnl9u24";

        public static UI_Huodong_main_tanchu CreateInstance()
        {
            return (UI_Huodong_main_tanchu) UIPackage.CreateObject("Denglu", "Huodong_main_tanchu");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_n0 = (GImage) base.GetChild("n0");
            this.m_Huodong_main_tanchu_1 = (UI_Huodong_main_tanchu_1) base.GetChild("Huodong_main_tanchu_1");
        }
    }
}
