/*
 * Wraps the End G0 button and binds its single image, also named G0; UI_End holds one of these as
 * m_GO.
 */
using UnityEngine;
using FairyGUI;

namespace Talvenor.End
{
    public class UI_G0 : GButton
    {
        public GImage m_G0;
        public const string URL = "ui://tsxhh807wp58w";

        public UI_G0()
        {
        }

        public static UI_G0 CreateInstance()
        {
            return (UI_G0)UIPackage.CreateObject("End", "G0");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_G0 = (GImage)GetChild("G0");
        }
    }
}
