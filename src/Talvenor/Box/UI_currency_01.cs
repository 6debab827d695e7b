using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Box
{
    /// <summary>
    /// Currency bar of the chest title: gold and diamond counts; a click buys diamonds.
    /// </summary>
    public class UI_currency_01 : GComponent
    {
        public GTextField m_currency_05;
        public GTextField m_currency_06;
        public const string URL = "ui://59avd4bhgdnw2q";

        public static UI_currency_01 CreateInstance()
        {
            return (UI_currency_01)UIPackage.CreateObject("Box", "currency_01");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_currency_05 = (GTextField)GetChild("currency_05");
            m_currency_06 = (GTextField)GetChild("currency_06");
        }
    }
}
