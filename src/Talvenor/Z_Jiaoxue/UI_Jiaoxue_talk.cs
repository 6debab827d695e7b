/*
 * Gives the tutorial speech box typed access to its parts: CreateInstance builds it from the
 * Z_Jiaoxue package, and ConstructFromXML then finds the next marker and the text field by child
 * name.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Z_Jiaoxue
{
    /// <summary>
    /// Speech box: the typed line and a holder for the next marker.
    /// </summary>
    public class UI_Jiaoxue_talk : GComponent
    {
        public UI_con_next m_con_next;
        public GTextField m_font_talk;
        public const string URL = "ui://0nuoy9gbm3la9";

        public static UI_Jiaoxue_talk CreateInstance()
        {
            return (UI_Jiaoxue_talk)UIPackage.CreateObject("Z_Jiaoxue", "Jiaoxue_talk");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // The cast throws unless UI_con_next is registered for the con_next item; if no child
            // has that name, the field is left null.
            m_con_next = (UI_con_next)GetChild("con_next");
            m_font_talk = (GTextField)GetChild("font_talk");
        }
    }
}
