/*
 * UI_Close extends GButton rather than GComponent, so it keeps FairyGUI's button behaviour and
 * adds a typed reference to its Close image child.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Box
{
    public class UI_Close : GButton
    {
        public GImage m_Close;
        public const string URL = "ui://59avd4bhgdnw2w";

        public static UI_Close CreateInstance()
        {
            return (UI_Close)UIPackage.CreateObject("Box", "Close");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_Close = (GImage)GetChild("Close");
        }
    }
}
