/*
 * Building tutorial view: ConstructFromXML runs the base build, then caches controller c1, the
 * speech component and one hand so callers can switch steps and play the hand's animation.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Z_Jiaoxue
{
    /// <summary>
    /// Building tutorial: speech box and a hand.
    /// </summary>
    public class UI_jiaoxue_z_jianzao : GComponent
    {
        public Controller m_c1;
        public UI_Jiaoxue_talk m_Jiaoxue_talk;
        public UI_Jiaoxue_shou m_Jiaoxue_shou;
        public const string URL = "ui://0nuoy9gbhzcix";

        public static UI_jiaoxue_z_jianzao CreateInstance()
        {
            return (UI_jiaoxue_z_jianzao)UIPackage.CreateObject("Z_Jiaoxue", "jiaoxue_z_jianzao");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_c1 = GetController("c1");
            m_Jiaoxue_talk = (UI_Jiaoxue_talk)GetChild("Jiaoxue_talk");
            // Null if no Jiaoxue_shou child exists; this throws if the child is of another class.
            m_Jiaoxue_shou = (UI_Jiaoxue_shou)GetChild("Jiaoxue_shou");
        }
    }
}
