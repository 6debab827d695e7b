/*
 * Tutorial page 5 wrapper whose ConstructFromXML only calls the base, so callers look up any child
 * themselves by name.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Z_Jiaoxue
{
    /// <summary>
    /// Tutorial page 5.
    /// </summary>
    public class UI_Jiaoxue_05 : GComponent
    {
        public const string URL = "ui://0nuoy9gblhk4g";

        public static UI_Jiaoxue_05 CreateInstance()
        {
            return (UI_Jiaoxue_05)UIPackage.CreateObject("Z_Jiaoxue", "Jiaoxue_05");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
        }
    }
}
