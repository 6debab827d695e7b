/*
 * Wraps the Denglu close button, binding its button controller and its n1 and n2 images once
 * construction has run.
 */
using UnityEngine;
using FairyGUI;

namespace Talvenor.Denglu
{
    public class UI_close : GButton
    {
        public Controller m_button;
        public GImage m_n1;
        public GImage m_n2;
        public const string URL = "ui://jx2h9magnl9u23";

        public UI_close()
        {
        }

        public static UI_close CreateInstance()
        {
            return (UI_close)UIPackage.CreateObject("Denglu", "close");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // GButton reads the controller named button for its own state changes, so this is that
            // same controller.
            m_button = GetController("button");
            m_n1 = (GImage)GetChild("n1");
            m_n2 = (GImage)GetChild("n2");
        }
    }
}
