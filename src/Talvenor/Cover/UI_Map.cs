/*
 * Typed card that caches one text field by name after base construction, so callers can write the
 * score into it. The cast throws if that child is not a text field.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Cover
{
    /// <summary>
    /// Map card with the player's top score.
    /// </summary>
    public class UI_Map : GComponent
    {
        public GTextField m_Main_Title_02;
        public const string URL = "ui://cv7k2m9aycv10";

        public static UI_Map CreateInstance()
        {
            return (UI_Map)UIPackage.CreateObject("Cover", "Map");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_Main_Title_02 = (GTextField)GetChild("Main_Title_02");
        }
    }
}
