/*
 * Typed wrapper with no child fields for the package's backdrop component. CreateInstance builds
 * it by package and item name and casts, which needs ArengzheBinder to have registered URL first.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Arengzhe
{
    /// <summary>
    /// Dark backdrop behind the level popup.
    /// </summary>
    public class UI_renzhe_black : GComponent
    {
        public const string URL = "ui://31hfa3d1t5mrp";

        public static UI_renzhe_black CreateInstance()
        {
            return (UI_renzhe_black)UIPackage.CreateObject("Arengzhe", "renzhe_black");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
        }
    }
}
