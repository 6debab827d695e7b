/*
 * Tutorial page 9 wrapper: the base build is all ConstructFromXML does, and the CreateInstance
 * cast needs this class registered under URL.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Z_Jiaoxue
{
    /// <summary>
    /// Tutorial page 9.
    /// </summary>
    public class UI_Jiaoxue_09 : GComponent
    {
        public const string URL = "ui://0nuoy9gblhk4k";

        public static UI_Jiaoxue_09 CreateInstance()
        {
            return (UI_Jiaoxue_09)UIPackage.CreateObject("Z_Jiaoxue", "Jiaoxue_09");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
        }
    }
}
