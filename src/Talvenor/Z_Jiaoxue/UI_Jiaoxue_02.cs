/*
 * Typed wrapper for tutorial page 2; it holds no fields, and its ConstructFromXML does nothing
 * beyond the base build.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Z_Jiaoxue
{
    /// <summary>
    /// Tutorial page 2.
    /// </summary>
    public class UI_Jiaoxue_02 : GComponent
    {
        public const string URL = "ui://0nuoy9gblhk4c";

        public static UI_Jiaoxue_02 CreateInstance()
        {
            return (UI_Jiaoxue_02)UIPackage.CreateObject("Z_Jiaoxue", "Jiaoxue_02");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
        }
    }
}
