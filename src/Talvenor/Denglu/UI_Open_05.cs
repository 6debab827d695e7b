/*
 * Binds the Open_05 button to its image and title text field. As a GButton subclass, the base call
 * runs first so the button's own setup is done before the children are read.
 */
namespace Talvenor.Denglu
{
    using FairyGUI;
    using FairyGUI.Utils;

    public class UI_Open_05 : GButton
    {
        public GImage m_Open_01_01;
        public GTextField m_title_01;
        public const string URL = "ui://jx2h9magt29h2h";

        public static UI_Open_05 CreateInstance()
        {
            return (UI_Open_05) UIPackage.CreateObject("Denglu", "Open_05");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_Open_01_01 = (GImage) base.GetChild("Open_01_01");
            this.m_title_01 = (GTextField) base.GetChild("title_01");
        }
    }
}
