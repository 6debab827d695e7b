/*
 * Tutorial page 11 as a typed class; ConstructFromXML adds nothing after the base build, and
 * CreateInstance creates and casts the item.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Z_Jiaoxue
{
    /// <summary>
    /// Tutorial page 11.
    /// </summary>
    public class UI_Jiaoxue_11 : GComponent
    {
        public const string URL = "ui://0nuoy9gblhk4m";

        public static UI_Jiaoxue_11 CreateInstance()
        {
            return (UI_Jiaoxue_11)UIPackage.CreateObject("Z_Jiaoxue", "Jiaoxue_11");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
        }
    }
}
