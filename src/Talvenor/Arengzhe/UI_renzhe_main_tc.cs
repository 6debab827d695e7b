/*
 * Gives typed access to UI_renzhe_main_tc, which wraps a UI_renzhe_black child and a
 * UI_renzhe_main_tc_1 child named face, together with OpenPanel and ClosePanel transitions. The
 * face child carries its own transitions under the same names, so playing one here does not play
 * the other.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Arengzhe
{
    public class UI_renzhe_main_tc : GComponent
    {
        public UI_renzhe_black m_n18;
        public UI_renzhe_main_tc_1 m_face;
        public Transition m_OpenPanel;
        public Transition m_ClosePanel;
        public const string URL = "ui://31hfa3d1t5mrs";

        public static UI_renzhe_main_tc CreateInstance()
        {
            return (UI_renzhe_main_tc)UIPackage.CreateObject("Arengzhe", "renzhe_main_tc");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_n18 = (UI_renzhe_black)GetChild("n18");
            m_face = (UI_renzhe_main_tc_1)GetChild("face");
            m_OpenPanel = GetTransition("OpenPanel");
            m_ClosePanel = GetTransition("ClosePanel");
        }
    }
}
