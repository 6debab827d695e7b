/*
 * Button subclass that stores its c1 controller and a UI_tanhao badge named tanhao. It is the same
 * pairing UI_Task_Button_new2 keeps under the name prompt.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Cover
{
    /// <summary>
    /// Feeding button with a state controller and a badge.
    /// </summary>
    public class UI_yc_yangzhi : GButton
    {
        public Controller m_c1;
        public UI_tanhao m_tanhao;
        public const string URL = "ui://cv7k2m9aycv20";

        public static UI_yc_yangzhi CreateInstance()
        {
            return (UI_yc_yangzhi)UIPackage.CreateObject("Cover", "yc_yangzhi");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_c1 = GetController("c1");
            m_tanhao = (UI_tanhao)GetChild("tanhao");
        }
    }
}
