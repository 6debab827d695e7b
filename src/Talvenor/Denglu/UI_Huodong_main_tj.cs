/*
 * Binds the Huodong_main_tj component to controller c1, two buttons and a text field, each found
 * by name after the base setup. It is reused as four children in both UI_Huodong_main_lbtj and
 * UI_Huodong_main_tanchu_1.
 */
namespace Talvenor.Denglu
{
    using FairyGUI;
    using FairyGUI.Utils;

    public class UI_Huodong_main_tj : GComponent
    {
        public Controller m_c1;
        public UI_Open_09 m_Open_09;
        /// <summary>
        /// This field is typed UI_Open_14 but bound to the child named Open_08. The package's
        /// Open_08 child must therefore be a UI_Open_14, or the cast throws.
        /// </summary>
        public UI_Open_14 m_Open_08;
        public GTextField m_font_text;
        public const string URL = "ui://jx2h9magnl9u1v";

        public static UI_Huodong_main_tj CreateInstance()
        {
            return (UI_Huodong_main_tj) UIPackage.CreateObject("Denglu", "Huodong_main_tj");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_c1 = base.GetController("c1");
            this.m_Open_09 = (UI_Open_09) base.GetChild("Open_09");
            this.m_Open_08 = (UI_Open_14) base.GetChild("Open_08");
            this.m_font_text = (GTextField) base.GetChild("font_text");
        }
    }
}
