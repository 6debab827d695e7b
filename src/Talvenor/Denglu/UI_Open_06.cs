/*
 * Binds the Open_06 button to its image and title text field. The base GButton setup runs first,
 * and then both children are looked up by name.
 */
namespace Talvenor.Denglu
{
    using FairyGUI;
    using FairyGUI.Utils;

    public class UI_Open_06 : GButton
    {
        public GImage m_Open_01_01;
        public GTextField m_title_01;
        public const string URL = "ui://jx2h9magte1a28";

        public static UI_Open_06 CreateInstance()
        {
            return (UI_Open_06) UIPackage.CreateObject("Denglu", "Open_06");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_Open_01_01 = (GImage) base.GetChild("Open_01_01");
            this.m_title_01 = (GTextField) base.GetChild("title_01");
        }
    }
}
