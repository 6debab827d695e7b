using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Z_phb
{
    /// <summary>
    /// A star that flies to its place on the ranked screen.
    /// </summary>
    public class UI_phb_flystar : GComponent
    {
        public GImage m_star;
        public const string URL = "ui://qsdv89oyphe00";

        public static UI_phb_flystar CreateInstance()
        {
            return (UI_phb_flystar)UIPackage.CreateObject("Z_phb", "phb_flystar");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_star = (GImage)GetChild("star");
        }
    }
}
