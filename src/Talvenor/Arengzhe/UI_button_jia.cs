/*
 * Typed wrapper for the package's plus button, built by package and item name. The cast in
 * CreateInstance throws unless ArengzheBinder.BindAll has already mapped URL to this class.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Arengzhe
{
    /// <summary>
    /// Plus button of the currency bar.
    /// </summary>
    public class UI_button_jia : GButton
    {
        public const string URL = "ui://31hfa3d1t5mry";

        public static UI_button_jia CreateInstance()
        {
            return (UI_button_jia)UIPackage.CreateObject("Arengzhe", "button_jia");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
        }
    }
}
