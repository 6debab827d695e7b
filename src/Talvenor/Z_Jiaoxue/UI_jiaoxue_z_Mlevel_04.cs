/*
 * Typed view of the motor tutorial. After the base build it keeps the model graph and the speech
 * component. There is no controller or hand field, so steps on this page can't be switched through
 * this class.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Z_Jiaoxue
{
    /// <summary>
    /// Motor tutorial: guide model and speech box.
    /// </summary>
    public class UI_jiaoxue_z_Mlevel_04 : GComponent
    {
        public GGraph m_model_01;
        public UI_Jiaoxue_talk m_Jiaoxue_talk;
        public const string URL = "ui://0nuoy9gbgde513";

        public static UI_jiaoxue_z_Mlevel_04 CreateInstance()
        {
            return (UI_jiaoxue_z_Mlevel_04)UIPackage.CreateObject("Z_Jiaoxue", "jiaoxue_z_Mlevel_04");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_model_01 = (GGraph)GetChild("model_01");
            // The cast throws unless Jiaoxue_talk was built as UI_Jiaoxue_talk.
            m_Jiaoxue_talk = (UI_Jiaoxue_talk)GetChild("Jiaoxue_talk");
        }
    }
}
