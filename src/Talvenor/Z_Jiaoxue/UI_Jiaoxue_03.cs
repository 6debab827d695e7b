/*
 * Tutorial page 3 as a typed class: CreateInstance creates the item and casts it, and
 * ConstructFromXML adds nothing to the base build.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Z_Jiaoxue
{
    /// <summary>
    /// Tutorial page 3.
    /// </summary>
    public class UI_Jiaoxue_03 : GComponent
    {
        public const string URL = "ui://0nuoy9gblhk4d";

        public static UI_Jiaoxue_03 CreateInstance()
        {
            return (UI_Jiaoxue_03)UIPackage.CreateObject("Z_Jiaoxue", "Jiaoxue_03");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
        }
    }
}
