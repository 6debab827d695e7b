/*
 * Second level tutorial view, built the same way as the first: the base build runs first, then
 * controller c1, the model graph, the speech component and two hands are cached by name. The
 * nested children must already be bound to their classes for the casts to hold.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Z_Jiaoxue
{
    /// <summary>
    /// Second level tutorial: guide model, speech box and two hands.
    /// </summary>
    public class UI_jiaoxue_z_Mlevel_02 : GComponent
    {
        public Controller m_c1;
        public GGraph m_model_01;
        public UI_Jiaoxue_talk m_Jiaoxue_talk;
        public UI_Jiaoxue_shou m_Jiaoxue_shou;
        public UI_Jiaoxue_shou m_Jiaoxue_shou2;
        public const string URL = "ui://0nuoy9gbhzciz";

        public static UI_jiaoxue_z_Mlevel_02 CreateInstance()
        {
            return (UI_jiaoxue_z_Mlevel_02)UIPackage.CreateObject("Z_Jiaoxue", "jiaoxue_z_Mlevel_02");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_c1 = GetController("c1");
            m_model_01 = (GGraph)GetChild("model_01");
            m_Jiaoxue_talk = (UI_Jiaoxue_talk)GetChild("Jiaoxue_talk");
            m_Jiaoxue_shou = (UI_Jiaoxue_shou)GetChild("Jiaoxue_shou");
            // A missing Jiaoxue_shou2 leaves this field null; a child of another class throws.
            m_Jiaoxue_shou2 = (UI_Jiaoxue_shou)GetChild("Jiaoxue_shou2");
        }
    }
}
