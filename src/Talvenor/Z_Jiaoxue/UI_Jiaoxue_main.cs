/*
 * Typed view of the main tutorial page. After the base build, ConstructFromXML caches controller
 * c1 and the two nested tutorial components, so a step can be shown through m_c1 and the children.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Z_Jiaoxue
{
    /// <summary>
    /// Main tutorial page: the step's speech box and a hand.
    /// </summary>
    public class UI_Jiaoxue_main : GComponent
    {
        public Controller m_c1;
        public UI_Jiaoxue_talk m_Jiaoxue_talk;
        public UI_Jiaoxue_shou m_Jiaoxue_shou;
        public const string URL = "ui://0nuoy9gbm3la8";

        public static UI_Jiaoxue_main CreateInstance()
        {
            return (UI_Jiaoxue_main)UIPackage.CreateObject("Z_Jiaoxue", "Jiaoxue_main");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // m_c1 is null if the component defines no controller named c1.
            m_c1 = GetController("c1");
            m_Jiaoxue_talk = (UI_Jiaoxue_talk)GetChild("Jiaoxue_talk");
            // Throws unless the child was built as UI_Jiaoxue_shou.
            m_Jiaoxue_shou = (UI_Jiaoxue_shou)GetChild("Jiaoxue_shou");
        }
    }
}
