/*
 * Binds the Huodong_main_item component to its two children, a GLoader and a GTextField. Both are
 * found by name after the base setup, and CreateInstance builds a new one from the Denglu package.
 */
namespace Talvenor.Denglu
{
    using FairyGUI;
    using FairyGUI.Utils;

    public class UI_Huodong_main_item : GComponent
    {
        public GLoader m_zzq_jl_01;
        public GTextField m_font_num_01;
        public const string URL = "ui://jx2h9magk0ow2d";

        public static UI_Huodong_main_item CreateInstance()
        {
            return (UI_Huodong_main_item) UIPackage.CreateObject("Denglu", "Huodong_main_item");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_zzq_jl_01 = (GLoader) base.GetChild("zzq_jl_01");
            this.m_font_num_01 = (GTextField) base.GetChild("font_num_01");
        }
    }
}
