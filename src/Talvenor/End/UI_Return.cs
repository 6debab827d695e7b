/*
 * Wraps the End Return button, which UI_End holds as m_Return; ConstructFromXML binds its single
 * n0 image after base construction builds the children.
 */
using UnityEngine;
using FairyGUI;

namespace Talvenor.End
{
    public class UI_Return : GButton
    {
        public GImage m_n0;
        public const string URL = "ui://tsxhh807wp58y";

        public UI_Return()
        {
        }

        public static UI_Return CreateInstance()
        {
            return (UI_Return)UIPackage.CreateObject("End", "Return");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_n0 = (GImage)GetChild("n0");
        }
    }
}
