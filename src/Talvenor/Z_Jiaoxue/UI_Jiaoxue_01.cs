/*
 * Typed wrapper for tutorial page 1 that caches no children, so ConstructFromXML only runs the
 * base build and CreateInstance only creates and casts the item.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Z_Jiaoxue
{
    /// <summary>
    /// Tutorial page 1.
    /// </summary>
    public class UI_Jiaoxue_01 : GComponent
    {
        public const string URL = "ui://0nuoy9gbrfdxb";

        public static UI_Jiaoxue_01 CreateInstance()
        {
            return (UI_Jiaoxue_01)UIPackage.CreateObject("Z_Jiaoxue", "Jiaoxue_01");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
        }
    }
}
