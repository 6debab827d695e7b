using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Z_Jiaoxue
{
    /// <summary>
    /// Main tutorial page.
    /// </summary>
    public class UI_Jiaoxue_main : GComponent
    {
        public const string URL = "ui://0nuoy9gbm3la8";

        public static UI_Jiaoxue_main CreateInstance()
        {
            return (UI_Jiaoxue_main)UIPackage.CreateObject("Z_Jiaoxue", "Jiaoxue_main");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
        }
    }
}
