/*
 * Binds the n3 image and title_02 text field of the Denglu Open_13 button by name, once FairyGUI
 * has constructed the component's children.
 */
using UnityEngine;
using FairyGUI;

namespace Talvenor.Denglu
{
    public class UI_Open_13 : GButton
    {
        public GImage m_n3;
        public GTextField m_title_02;
        public const string URL = "ui://jx2h9magm58w2x";

        public UI_Open_13()
        {
        }

        public static UI_Open_13 CreateInstance()
        {
            return (UI_Open_13)UIPackage.CreateObject("Denglu", "Open_13");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_n3 = (GImage)GetChild("n3");
            // A missing title_02 child leaves this field null rather than raising an error.
            m_title_02 = (GTextField)GetChild("title_02");
        }
    }
}
