/*
 * Tutorial page 7 as a typed class with no fields; ConstructFromXML only runs the base build of
 * its children.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Z_Jiaoxue
{
    /// <summary>
    /// Tutorial page 7.
    /// </summary>
    public class UI_Jiaoxue_07 : GComponent
    {
        public const string URL = "ui://0nuoy9gblhk4i";

        public static UI_Jiaoxue_07 CreateInstance()
        {
            return (UI_Jiaoxue_07)UIPackage.CreateObject("Z_Jiaoxue", "Jiaoxue_07");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
        }
    }
}
