/*
 * Gives typed access to the Chest_Title_01 bar: an image, a UI_currency_01 and a UI_Close button,
 * fetched by name in ConstructFromXML. UI_Chest holds it as m_Chest_02, so the close button is
 * reached through that field's m_Chest_Title_01_03.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Box
{
    public class UI_Chest_Title_01 : GComponent
    {
        public GImage m_Chest_Title_01_01;
        public UI_currency_01 m_Chest_Title_01_02;
        public UI_Close m_Chest_Title_01_03;
        public const string URL = "ui://59avd4bhgdnw2o";

        public static UI_Chest_Title_01 CreateInstance()
        {
            return (UI_Chest_Title_01)UIPackage.CreateObject("Box", "Chest_Title_01");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_Chest_Title_01_01 = (GImage)GetChild("Chest_Title_01_01");
            m_Chest_Title_01_02 = (UI_currency_01)GetChild("Chest_Title_01_02");
            m_Chest_Title_01_03 = (UI_Close)GetChild("Chest_Title_01_03");
        }
    }
}
