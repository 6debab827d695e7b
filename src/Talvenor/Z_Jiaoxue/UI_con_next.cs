using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Z_Jiaoxue
{
    /// <summary>
    /// Next marker shown when a tutorial line is fully typed.
    /// </summary>
    public class UI_con_next : GComponent
    {
        public const string URL = "ui://0nuoy9gbf7uvn";

        public static UI_con_next CreateInstance()
        {
            return (UI_con_next)UIPackage.CreateObject("Z_Jiaoxue", "con_next");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
        }
    }
}
