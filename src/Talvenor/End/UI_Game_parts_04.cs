/*
 * Wraps the End package's Game_parts_04 progress bar, binding the n1 image and the bar image after
 * GProgressBar's own construction.
 */
using UnityEngine;
using FairyGUI;

namespace Talvenor.End
{
    public class UI_Game_parts_04 : GProgressBar
    {
        public GImage m_n1;
        public GImage m_bar;
        public const string URL = "ui://tsxhh807wp58q";

        public UI_Game_parts_04()
        {
        }

        public static UI_Game_parts_04 CreateInstance()
        {
            return (UI_Game_parts_04)UIPackage.CreateObject("End", "Game_parts_04");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_n1 = (GImage)GetChild("n1");
            // GProgressBar itself also looks up the child named bar to show the value.
            m_bar = (GImage)GetChild("bar");
        }
    }
}
