/*
 * Wraps the Denglu Open_12 button; CreateInstance builds it from the loaded package and
 * ConstructFromXML caches its n3 image and title_02 text field for direct use.
 */
using UnityEngine;
using FairyGUI;

namespace Talvenor.Denglu
{
    public class UI_Open_12 : GButton
    {
        public GImage m_n3;
        public GTextField m_title_02;
        public const string URL = "ui://jx2h9magm58w2v";

        public UI_Open_12()
        {
        }

        public static UI_Open_12 CreateInstance()
        {
            return (UI_Open_12)UIPackage.CreateObject("Denglu", "Open_12");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_n3 = (GImage)GetChild("n3");
            m_title_02 = (GTextField)GetChild("title_02");
        }
    }
}
