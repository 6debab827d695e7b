/*
 * Typed class for tutorial page 8 that keeps no child references; CreateInstance only creates the
 * item and casts it.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Z_Jiaoxue
{
    /// <summary>
    /// Tutorial page 8.
    /// </summary>
    public class UI_Jiaoxue_08 : GComponent
    {
        public const string URL = "ui://0nuoy9gblhk4j";

        public static UI_Jiaoxue_08 CreateInstance()
        {
            return (UI_Jiaoxue_08)UIPackage.CreateObject("Z_Jiaoxue", "Jiaoxue_08");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
        }
    }
}
