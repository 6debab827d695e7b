/*
 * Wraps the Denglu huodong_button_rchd button and binds no text fields: ConstructFromXML binds its
 * button and c1 controllers and five images, n1, n2, n5, n6 and n7.
 */
using UnityEngine;
using FairyGUI;

namespace Talvenor.Denglu
{
    public class UI_huodong_button_rchd : GButton
    {
        public Controller m_button;
        public Controller m_c1;
        public GImage m_n1;
        public GImage m_n2;
        public GImage m_n5;
        public GImage m_n6;
        public GImage m_n7;
        public const string URL = "ui://jx2h9magr1dl1d";

        public UI_huodong_button_rchd()
        {
        }

        public static UI_huodong_button_rchd CreateInstance()
        {
            return (UI_huodong_button_rchd)UIPackage.CreateObject("Denglu", "huodong_button_rchd");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_button = GetController("button");
            // Until ConstructFromXML runs, this and every other field here stays null, so read
            // them only on an instance from CreateInstance or from a parent's construction.
            m_c1 = GetController("c1");
            m_n1 = (GImage)GetChild("n1");
            m_n2 = (GImage)GetChild("n2");
            m_n5 = (GImage)GetChild("n5");
            m_n6 = (GImage)GetChild("n6");
            m_n7 = (GImage)GetChild("n7");
        }
    }
}
