/*
 * Binds the Open_08 button to an image and a title text field, found by name after the base
 * GButton setup.
 */
namespace Talvenor.Denglu
{
    using FairyGUI;
    using FairyGUI.Utils;

    public class UI_Open_08 : GButton
    {
        public GImage m_n5;
        public GTextField m_title_02;
        public const string URL = "ui://jx2h9magk1jd25";

        public static UI_Open_08 CreateInstance()
        {
            return (UI_Open_08) UIPackage.CreateObject("Denglu", "Open_08");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_n5 = (GImage) base.GetChild("n5");
            this.m_title_02 = (GTextField) base.GetChild("title_02");
        }
    }
}
