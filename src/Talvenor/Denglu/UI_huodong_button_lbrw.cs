/*
 * Exposes the Denglu huodong_button_lbrw button's two controllers, three images and two text
 * fields as public fields filled during ConstructFromXML.
 */
using UnityEngine;
using FairyGUI;

namespace Talvenor.Denglu
{
    public class UI_huodong_button_lbrw : GButton
    {
        public Controller m_button;
        public Controller m_c1;
        public GImage m_n1;
        public GImage m_n2;
        public GImage m_n5;
        public GTextField m_title_0;
        public GTextField m_title_1;
        /// <summary>
        /// The key that UIObjectFactory.SetPackageItemExtension maps to this class, as
        /// EndBinder.BindAll does for the End types.
        /// </summary>
        public const string URL = "ui://jx2h9magpntp1m";

        public UI_huodong_button_lbrw()
        {
        }

        public static UI_huodong_button_lbrw CreateInstance()
        {
            // Needs the Denglu package to be loaded into UIPackage; the created object is then
            // downcast to this class.
            return (UI_huodong_button_lbrw)UIPackage.CreateObject("Denglu", "huodong_button_lbrw");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_button = GetController("button");
            m_c1 = GetController("c1");
            m_n1 = (GImage)GetChild("n1");
            m_n2 = (GImage)GetChild("n2");
            m_n5 = (GImage)GetChild("n5");
            m_title_0 = (GTextField)GetChild("title_0");
            m_title_1 = (GTextField)GetChild("title_1");
        }
    }
}
