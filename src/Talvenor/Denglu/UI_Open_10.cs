/*
 * Wraps the Denglu package's Open_10 button: FairyGUI builds it, then ConstructFromXML caches its
 * n3 image and title_02 text field so callers need no name lookups.
 */
using UnityEngine;
using FairyGUI;

namespace Talvenor.Denglu
{
    public class UI_Open_10 : GButton
    {
        public GImage m_n3;
        public GTextField m_title_02;
        public const string URL = "ui://jx2h9magte1a27";

        public UI_Open_10()
        {
        }

        public static UI_Open_10 CreateInstance()
        {
            return (UI_Open_10)UIPackage.CreateObject("Denglu", "Open_10");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_n3 = (GImage)GetChild("n3");
            m_title_02 = (GTextField)GetChild("title_02");
        }
    }
}
