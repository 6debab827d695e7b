/*
 * Typed wrapper for the third level tutorial face; it holds no fields, so ConstructFromXML is only
 * the base build.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Z_Jiaoxue
{
    /// <summary>
    /// Face of the third level tutorial.
    /// </summary>
    public class UI_jiaoxue_z_Mlevel_03_1 : GComponent
    {
        public const string URL = "ui://0nuoy9gbhzci11";

        public static UI_jiaoxue_z_Mlevel_03_1 CreateInstance()
        {
            return (UI_jiaoxue_z_Mlevel_03_1)UIPackage.CreateObject("Z_Jiaoxue", "jiaoxue_z_Mlevel_03_1");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
        }
    }
}
