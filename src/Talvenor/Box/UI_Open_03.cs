/*
 * Typed button whose price text child is cached as m_moneyCount during construction, so callers
 * can set the displayed amount without a name lookup.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Box
{
    /// <summary>
    /// Gold open button showing its price.
    /// </summary>
    public class UI_Open_03 : GButton
    {
        public GTextField m_moneyCount;
        public const string URL = "ui://59avd4bhgdnw3e";

        public static UI_Open_03 CreateInstance()
        {
            return (UI_Open_03)UIPackage.CreateObject("Box", "Open_03");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // The cast throws if the package child named moneyCount is not a text field.
            m_moneyCount = (GTextField)GetChild("moneyCount");
        }
    }
}
