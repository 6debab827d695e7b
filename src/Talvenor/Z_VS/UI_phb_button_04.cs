/*
 * Wraps the phb_button_04 button of the Z_VS package as a typed class. The base GButton
 * construction sets up the button behaviour first, then the controller named button and two images
 * are cached.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Z_VS
{
    public class UI_phb_button_04 : GButton
    {
        public Controller m_button;
        public GImage m_n1;
        public GImage m_n2;
        public const string URL = "ui://qhb9db48mtfti";

        public static UI_phb_button_04 CreateInstance()
        {
            return (UI_phb_button_04)UIPackage.CreateObject("Z_VS", "phb_button_04");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // GButton itself switches the controller named button between its pressed and hover
            // states; this field only exposes it.
            m_button = GetController("button");
            m_n1 = (GImage)GetChild("n1");
            m_n2 = (GImage)GetChild("n2");
        }
    }
}
