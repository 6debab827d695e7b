/*
 * Typed wrapper for the package's close button. CreateInstance builds it by package and item name,
 * and the cast succeeds only once ArengzheBinder has registered URL for this class.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Arengzhe
{
    /// <summary>
    /// Close button.
    /// </summary>
    public class UI_button_close : GButton
    {
        public const string URL = "ui://31hfa3d1t5mrx";

        public static UI_button_close CreateInstance()
        {
            return (UI_button_close)UIPackage.CreateObject("Arengzhe", "button_close");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
        }
    }
}
