/*
 * Wraps the End plus button; CreateInstance builds it from the End package and ConstructFromXML
 * binds its single n0 image.
 */
using UnityEngine;
using FairyGUI;

namespace Talvenor.End
{
    public class UI_plus : GButton
    {
        public GImage m_n0;
        public const string URL = "ui://tsxhh807wp58l";

        public UI_plus()
        {
        }

        public static UI_plus CreateInstance()
        {
            return (UI_plus)UIPackage.CreateObject("End", "plus");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_n0 = (GImage)GetChild("n0");
        }
    }
}
