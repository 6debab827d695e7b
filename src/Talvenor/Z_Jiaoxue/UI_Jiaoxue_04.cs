/*
 * Typed class for tutorial page 4, with no cached children; the cast in CreateInstance needs this
 * class registered under URL.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Z_Jiaoxue
{
    /// <summary>
    /// Tutorial page 4.
    /// </summary>
    public class UI_Jiaoxue_04 : GComponent
    {
        public const string URL = "ui://0nuoy9gblhk4f";

        public static UI_Jiaoxue_04 CreateInstance()
        {
            return (UI_Jiaoxue_04)UIPackage.CreateObject("Z_Jiaoxue", "Jiaoxue_04");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
        }
    }
}
