/*
 * Binds the Huodong_main_dhm component to a text field, an image, a text input and a UI_Open_10
 * button, each looked up by name after the base setup. A child missing from the package leaves its
 * field null.
 */
namespace Talvenor.Denglu
{
    using FairyGUI;
    using FairyGUI.Utils;

    public class UI_Huodong_main_dhm : GComponent
    {
        public GTextField m_name;
        public GImage m_huodong_ban_06;
        public GTextInput m_font_lb_name;
        public UI_Open_10 m_Open_10;
        public const string URL = "ui://jx2h9magnl9u1w";

        public static UI_Huodong_main_dhm CreateInstance()
        {
            return (UI_Huodong_main_dhm) UIPackage.CreateObject("Denglu", "Huodong_main_dhm");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_name = (GTextField) base.GetChild("name");
            this.m_huodong_ban_06 = (GImage) base.GetChild("huodong_ban_06");
            // This child is a GTextInput, so the user can type into it, unlike the plain
            // GTextField m_name.
            this.m_font_lb_name = (GTextInput) base.GetChild("font_lb_name");
            this.m_Open_10 = (UI_Open_10) base.GetChild("Open_10");
        }
    }
}
