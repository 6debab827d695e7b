/*
 * Binds a FairyGUI component from the Denglu package to typed public fields, one for each named
 * controller, child and transition of the Huodong_main_1 resource. CreateInstance asks UIPackage
 * for that resource and casts the result, so two things must be true before the call: the Denglu
 * package must be loaded, and this class must be registered as the resource's extension. Otherwise
 * the cast fails. FairyGUI calls ConstructFromXML after the children exist. That override looks
 * each one up by name and stores it, so every field is null until then. Many fields hold the other
 * Huodong_main and button classes in this namespace, and each of those binds its own children the
 * same way.
 */
namespace Talvenor.Denglu
{
    using FairyGUI;
    using FairyGUI.Utils;

    /// <summary>
    /// Fields are public and set only in ConstructFromXML. They give direct access to the
    /// sub-panels, lists, buttons and transitions of the main panel.
    /// </summary>
    public class UI_Huodong_main_1 : GComponent
    {
        /// <summary>
        /// Controllers c1 and c2 are found by name. Their pages are defined in the package, not
        /// here.
        /// </summary>
        public Controller m_c1;
        public Controller m_c2;
        public GImage m_huodong_ban_11;
        public GImage m_huodong_ban_01;
        public GImage m_n43;
        /// <summary>
        /// A GList child. This class does not set its item count or contents, and m_list_fuli below
        /// is handled the same way.
        /// </summary>
        public GList m_buttonlist;
        public UI_huodong_button_rchd m_huodong_button_rchd;
        public UI_huodong_button_yxgg m_huodong_button_yxgg;
        public UI_huodong_button_cz m_huodong_button_cz;
        public UI_huodong_button_dhm m_huodong_button_dhm;
        public UI_huodong_button_lbrw m_huodong_button_lbrw;
        public UI_huodong_button_lbtj m_huodong_button_lbtj;
        public UI_huodong_button_qdjl m_huodong_button_qdjl;
        public UI_huodong_button_seven m_huodong_button_seven;
        public UI_huodong_button_seven2 m_huodong_button_seven2;
        /// <summary>
        /// One of several sub-panels bound as its own type, along with qr, qd, lbtj, dhm, rw,
        /// tanchu and the vip panel m_n42. Each one binds its own children in its own
        /// ConstructFromXML.
        /// </summary>
        public UI_Huodong_main_sc m_Huodong_main_sc;
        public GTextField m_font_gonggao_01;
        public GTextField m_font_gonggao_02;
        public UI_Huodong_main_qr m_Huodong_main_qr;
        public GList m_list_fuli;
        public UI_Huodong_main_qd m_Huodong_main_qd;
        public UI_Huodong_main_lbtj m_Huodong_main_lbtj;
        public UI_Huodong_main_dhm m_Huodong_main_dhm;
        public UI_Huodong_main_rw m_Huodong_main_rw;
        public UI_close m_buttonclose;
        public UI_huodong_button_vip m_huodong_button_vip;
        public UI_Huodong_main_tanchu m_huodong_main_tanchu;
        public GLoader m_noticemsg;
        public UI_Huodong_main_vip m_n42;
        /// <summary>
        /// Transitions OpenPanel and ClosePanel are only fetched here. Nothing in this class plays
        /// them.
        /// </summary>
        public Transition m_OpenPanel;
        public Transition m_ClosePanel;
        public const string URL = "ui://jx2h9magr1dl1a";

        /// <summary>
        /// Builds a new instance from the Denglu package. If the package or item is missing,
        /// CreateObject gives null, and the cast passes that null through.
        /// </summary>
        public static UI_Huodong_main_1 CreateInstance()
        {
            return (UI_Huodong_main_1) UIPackage.CreateObject("Denglu", "Huodong_main_1");
        }

        public override void ConstructFromXML(XML xml)
        {
            // The base setup runs before any lookup, so the component is fully built when its
            // children are read.
            base.ConstructFromXML(xml);
            // Lookups match by name, and a missing name gives null. A child of a different type
            // makes its cast throw InvalidCastException, so renaming or retyping an element in the
            // package means changing the matching line here.
            this.m_c1 = base.GetController("c1");
            this.m_c2 = base.GetController("c2");
            this.m_huodong_ban_11 = (GImage) base.GetChild("huodong_ban_11");
            this.m_huodong_ban_01 = (GImage) base.GetChild("huodong_ban_01");
            this.m_n43 = (GImage) base.GetChild("n43");
            this.m_buttonlist = (GList) base.GetChild("buttonlist");
            this.m_huodong_button_rchd = (UI_huodong_button_rchd) base.GetChild("huodong_button_rchd");
            this.m_huodong_button_yxgg = (UI_huodong_button_yxgg) base.GetChild("huodong_button_yxgg");
            this.m_huodong_button_cz = (UI_huodong_button_cz) base.GetChild("huodong_button_cz");
            this.m_huodong_button_dhm = (UI_huodong_button_dhm) base.GetChild("huodong_button_dhm");
            this.m_huodong_button_lbrw = (UI_huodong_button_lbrw) base.GetChild("huodong_button_lbrw");
            this.m_huodong_button_lbtj = (UI_huodong_button_lbtj) base.GetChild("huodong_button_lbtj");
            this.m_huodong_button_qdjl = (UI_huodong_button_qdjl) base.GetChild("huodong_button_qdjl");
            this.m_huodong_button_seven = (UI_huodong_button_seven) base.GetChild("huodong_button_seven");
            this.m_huodong_button_seven2 = (UI_huodong_button_seven2) base.GetChild("huodong_button_seven2");
            this.m_Huodong_main_sc = (UI_Huodong_main_sc) base.GetChild("Huodong_main_sc");
            this.m_font_gonggao_01 = (GTextField) base.GetChild("font_gonggao_01");
            this.m_font_gonggao_02 = (GTextField) base.GetChild("font_gonggao_02");
            this.m_Huodong_main_qr = (UI_Huodong_main_qr) base.GetChild("Huodong_main_qr");
            this.m_list_fuli = (GList) base.GetChild("list_fuli");
            this.m_Huodong_main_qd = (UI_Huodong_main_qd) base.GetChild("Huodong_main_qd");
            this.m_Huodong_main_lbtj = (UI_Huodong_main_lbtj) base.GetChild("Huodong_main_lbtj");
            this.m_Huodong_main_dhm = (UI_Huodong_main_dhm) base.GetChild("Huodong_main_dhm");
            this.m_Huodong_main_rw = (UI_Huodong_main_rw) base.GetChild("Huodong_main_rw");
            this.m_buttonclose = (UI_close) base.GetChild("buttonclose");
            this.m_huodong_button_vip = (UI_huodong_button_vip) base.GetChild("huodong_button_vip");
            this.m_huodong_main_tanchu = (UI_Huodong_main_tanchu) base.GetChild("huodong_main_tanchu");
            this.m_noticemsg = (GLoader) base.GetChild("noticemsg");
            // The child named n42 is cast to the vip panel type UI_Huodong_main_vip.
            this.m_n42 = (UI_Huodong_main_vip) base.GetChild("n42");
            this.m_OpenPanel = base.GetTransition("OpenPanel");
            this.m_ClosePanel = base.GetTransition("ClosePanel");
        }
    }
}
