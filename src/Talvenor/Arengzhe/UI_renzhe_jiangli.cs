/*
 * Gives typed access to a UI_renzhe_jiangli component holding an image, a GLoader and a text
 * field. UI_renzhe_main_tc_1 contains three of these, and ConstructFromXML fills the fields by
 * child name after FairyGUI builds the tree.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Arengzhe
{
    public class UI_renzhe_jiangli : GComponent
    {
        public GImage m_n0;
        public GLoader m_icon;
        public GTextField m_num;
        public const string URL = "ui://31hfa3d1t5mru";

        public static UI_renzhe_jiangli CreateInstance()
        {
            return (UI_renzhe_jiangli)UIPackage.CreateObject("Arengzhe", "renzhe_jiangli");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_n0 = (GImage)GetChild("n0");
            m_icon = (GLoader)GetChild("icon");
            m_num = (GTextField)GetChild("num");
        }
    }
}
