using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Prompt
{
    /// <summary>
    /// Daily task reward row; the whole row is clickable.
    /// </summary>
    public class UI_Jiangli_ban : GComponent
    {
        public const string URL = "ui://pm4t8x2qpmt01";

        public static UI_Jiangli_ban CreateInstance()
        {
            return (UI_Jiangli_ban)UIPackage.CreateObject("Prompt", "Jiangli_ban");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
        }
    }
}
