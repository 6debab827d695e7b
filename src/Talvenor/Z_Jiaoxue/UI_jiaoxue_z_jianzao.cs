using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Z_Jiaoxue
{
    /// <summary>
    /// Building tutorial.
    /// </summary>
    public class UI_jiaoxue_z_jianzao : GComponent
    {
        public const string URL = "ui://0nuoy9gbhzcix";

        public static UI_jiaoxue_z_jianzao CreateInstance()
        {
            return (UI_jiaoxue_z_jianzao)UIPackage.CreateObject("Z_Jiaoxue", "jiaoxue_z_jianzao");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
        }
    }
}
