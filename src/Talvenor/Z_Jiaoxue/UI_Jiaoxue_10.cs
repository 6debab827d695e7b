/*
 * Typed wrapper for tutorial page 10, with no cached children; callers reach its parts through
 * GetChild by name.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Z_Jiaoxue
{
    /// <summary>
    /// Tutorial page 10.
    /// </summary>
    public class UI_Jiaoxue_10 : GComponent
    {
        public const string URL = "ui://0nuoy9gblhk4l";

        public static UI_Jiaoxue_10 CreateInstance()
        {
            return (UI_Jiaoxue_10)UIPackage.CreateObject("Z_Jiaoxue", "Jiaoxue_10");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
        }
    }
}
