/*
 * Wraps the jiaoxue_z_paiwei component of the Z_Jiaoxue package as a typed class. CreateInstance
 * builds it through the package factory, and FairyGUI then calls ConstructFromXML, which caches
 * the c1 controller and the named children in public fields for other code to drive.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Z_Jiaoxue
{
    public class UI_jiaoxue_z_paiwei : GComponent
    {
        public Controller m_c1;
        public GGraph m_model_01;
        public UI_Jiaoxue_talk m_Jiaoxue_talk;
        public UI_Jiaoxue_shou m_Jiaoxue_shou;
        public UI_Jiaoxue_shou m_n6;
        public const string URL = "ui://0nuoy9gbf7uvu";

        public static UI_jiaoxue_z_paiwei CreateInstance()
        {
            // The hard cast succeeds only after Z_JiaoxueBinder.BindAll has mapped URL to this
            // class; otherwise the factory returns the base type and the cast throws.
            return (UI_jiaoxue_z_paiwei)UIPackage.CreateObject("Z_Jiaoxue", "jiaoxue_z_paiwei");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_c1 = GetController("c1");
            m_model_01 = (GGraph)GetChild("model_01");
            m_Jiaoxue_talk = (UI_Jiaoxue_talk)GetChild("Jiaoxue_talk");
            // Both UI_Jiaoxue_shou children are found by their own names, and a name missing from
            // the design leaves its field null.
            m_Jiaoxue_shou = (UI_Jiaoxue_shou)GetChild("Jiaoxue_shou");
            m_n6 = (UI_Jiaoxue_shou)GetChild("n6");
        }
    }
}
