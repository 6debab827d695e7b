/*
 * Binds the Open_09 button to an image and a title text field, found by name after the base
 * GButton setup.
 */
namespace Talvenor.Denglu
{
    using FairyGUI;
    using FairyGUI.Utils;

    public class UI_Open_09 : GButton
    {
        public GImage m_n3;
        public GTextField m_title_02;
        public const string URL = "ui://jx2h9magfv4b29";

        public static UI_Open_09 CreateInstance()
        {
            return (UI_Open_09) UIPackage.CreateObject("Denglu", "Open_09");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_n3 = (GImage) base.GetChild("n3");
            this.m_title_02 = (GTextField) base.GetChild("title_02");
        }
    }
}
