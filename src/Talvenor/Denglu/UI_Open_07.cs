/*
 * Binds the Open_07 button: its controller named button, three images and two text fields. Each is
 * found by name after the base GButton setup.
 */
namespace Talvenor.Denglu
{
    using FairyGUI;
    using FairyGUI.Utils;

    public class UI_Open_07 : GButton
    {
        /// <summary>
        /// GButton switches the controller named button to show its up, down, over and selected
        /// states. This field exposes that same controller.
        /// </summary>
        public Controller m_button;
        public GImage m_n1;
        public GImage m_n2;
        public GTextField m_font_num;
        public GTextField m_font_buqian;
        public GImage m_n6;
        public const string URL = "ui://jx2h9magegkhc";

        public static UI_Open_07 CreateInstance()
        {
            return (UI_Open_07) UIPackage.CreateObject("Denglu", "Open_07");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_button = base.GetController("button");
            this.m_n1 = (GImage) base.GetChild("n1");
            this.m_n2 = (GImage) base.GetChild("n2");
            this.m_font_num = (GTextField) base.GetChild("font_num");
            this.m_font_buqian = (GTextField) base.GetChild("font_buqian");
            this.m_n6 = (GImage) base.GetChild("n6");
        }
    }
}
