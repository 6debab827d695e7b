/*
 * Typed wrapper for tutorial page 6; CreateInstance creates it from the Z_Jiaoxue package, and no
 * child fields are filled.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Z_Jiaoxue
{
    /// <summary>
    /// Tutorial page 6.
    /// </summary>
    public class UI_Jiaoxue_06 : GComponent
    {
        public const string URL = "ui://0nuoy9gblhk4h";

        public static UI_Jiaoxue_06 CreateInstance()
        {
            return (UI_Jiaoxue_06)UIPackage.CreateObject("Z_Jiaoxue", "Jiaoxue_06");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
        }
    }
}
