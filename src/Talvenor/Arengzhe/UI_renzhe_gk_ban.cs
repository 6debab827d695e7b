/*
 * Binds a FairyGUI component from the Arengzhe package to typed fields: six plain images and
 * thirty UI_renzhe_gk_dian children numbered 01 to 30. FairyGUI builds the children first and then
 * calls ConstructFromXML, which looks each child up by name and stores it, so every field stays
 * null until that call has run. CreateInstance is the usual entry point, and it yields this type
 * only if UI_renzhe_gk_ban's URL was registered with UIObjectFactory beforehand, as
 * BoxBinder.BindAll does for the Box package.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Arengzhe
{
    public class UI_renzhe_gk_ban : GComponent
    {
        /// <summary>
        /// Each field is the child's package name with an m_ prefix. A field can be renamed freely,
        /// but the string passed to GetChild must keep matching the package.
        /// </summary>
        public GImage m_n30;
        public GImage m_n31;
        public GImage m_n32;
        public GImage m_n33;
        public GImage m_n34;
        public GImage m_n35;
        /// <summary>
        /// These are thirty separate fields, not an array. To walk them by index, name each field
        /// or call GetChild with the two-digit name, for example "renzhe_gk_dian_07" for slot 7.
        /// </summary>
        public UI_renzhe_gk_dian m_renzhe_gk_dian_01;
        public UI_renzhe_gk_dian m_renzhe_gk_dian_02;
        public UI_renzhe_gk_dian m_renzhe_gk_dian_03;
        public UI_renzhe_gk_dian m_renzhe_gk_dian_04;
        public UI_renzhe_gk_dian m_renzhe_gk_dian_05;
        public UI_renzhe_gk_dian m_renzhe_gk_dian_06;
        public UI_renzhe_gk_dian m_renzhe_gk_dian_07;
        public UI_renzhe_gk_dian m_renzhe_gk_dian_08;
        public UI_renzhe_gk_dian m_renzhe_gk_dian_09;
        public UI_renzhe_gk_dian m_renzhe_gk_dian_10;
        public UI_renzhe_gk_dian m_renzhe_gk_dian_11;
        public UI_renzhe_gk_dian m_renzhe_gk_dian_12;
        public UI_renzhe_gk_dian m_renzhe_gk_dian_13;
        public UI_renzhe_gk_dian m_renzhe_gk_dian_14;
        public UI_renzhe_gk_dian m_renzhe_gk_dian_15;
        public UI_renzhe_gk_dian m_renzhe_gk_dian_16;
        public UI_renzhe_gk_dian m_renzhe_gk_dian_17;
        public UI_renzhe_gk_dian m_renzhe_gk_dian_18;
        public UI_renzhe_gk_dian m_renzhe_gk_dian_19;
        public UI_renzhe_gk_dian m_renzhe_gk_dian_20;
        public UI_renzhe_gk_dian m_renzhe_gk_dian_21;
        public UI_renzhe_gk_dian m_renzhe_gk_dian_22;
        public UI_renzhe_gk_dian m_renzhe_gk_dian_23;
        public UI_renzhe_gk_dian m_renzhe_gk_dian_24;
        public UI_renzhe_gk_dian m_renzhe_gk_dian_25;
        public UI_renzhe_gk_dian m_renzhe_gk_dian_26;
        public UI_renzhe_gk_dian m_renzhe_gk_dian_27;
        public UI_renzhe_gk_dian m_renzhe_gk_dian_28;
        public UI_renzhe_gk_dian m_renzhe_gk_dian_29;
        public UI_renzhe_gk_dian m_renzhe_gk_dian_30;
        /// <summary>
        /// This is the resource URL of the component in the package and the key used to register
        /// this type with UIObjectFactory.
        /// </summary>
        public const string URL = "ui://31hfa3d1t5mrr";

        public static UI_renzhe_gk_ban CreateInstance()
        {
            // CreateObject returns a GObject, and the cast succeeds only when the item was created
            // as UI_renzhe_gk_ban through a registered extension; otherwise it throws
            // InvalidCastException. A null result passes through the cast unchanged.
            return (UI_renzhe_gk_ban)UIPackage.CreateObject("Arengzhe", "renzhe_gk_ban");
        }

        public override void ConstructFromXML(XML xml)
        {
            // The base call runs first. The children, controllers and transitions already exist by
            // the time FairyGUI invokes this override, so the lookups below can follow directly.
            base.ConstructFromXML(xml);

            // GetChild matches the name exactly and returns null when no child has it, which
            // leaves the field null. A child of another type makes the cast throw.
            m_n30 = (GImage)GetChild("n30");
            m_n31 = (GImage)GetChild("n31");
            m_n32 = (GImage)GetChild("n32");
            m_n33 = (GImage)GetChild("n33");
            m_n34 = (GImage)GetChild("n34");
            m_n35 = (GImage)GetChild("n35");
            // Every slot expects a child whose package item is bound to UI_renzhe_gk_dian. Without
            // that extension the child is a plain GComponent and this cast throws.
            m_renzhe_gk_dian_01 = (UI_renzhe_gk_dian)GetChild("renzhe_gk_dian_01");
            m_renzhe_gk_dian_02 = (UI_renzhe_gk_dian)GetChild("renzhe_gk_dian_02");
            m_renzhe_gk_dian_03 = (UI_renzhe_gk_dian)GetChild("renzhe_gk_dian_03");
            m_renzhe_gk_dian_04 = (UI_renzhe_gk_dian)GetChild("renzhe_gk_dian_04");
            m_renzhe_gk_dian_05 = (UI_renzhe_gk_dian)GetChild("renzhe_gk_dian_05");
            m_renzhe_gk_dian_06 = (UI_renzhe_gk_dian)GetChild("renzhe_gk_dian_06");
            m_renzhe_gk_dian_07 = (UI_renzhe_gk_dian)GetChild("renzhe_gk_dian_07");
            m_renzhe_gk_dian_08 = (UI_renzhe_gk_dian)GetChild("renzhe_gk_dian_08");
            m_renzhe_gk_dian_09 = (UI_renzhe_gk_dian)GetChild("renzhe_gk_dian_09");
            m_renzhe_gk_dian_10 = (UI_renzhe_gk_dian)GetChild("renzhe_gk_dian_10");
            m_renzhe_gk_dian_11 = (UI_renzhe_gk_dian)GetChild("renzhe_gk_dian_11");
            m_renzhe_gk_dian_12 = (UI_renzhe_gk_dian)GetChild("renzhe_gk_dian_12");
            m_renzhe_gk_dian_13 = (UI_renzhe_gk_dian)GetChild("renzhe_gk_dian_13");
            m_renzhe_gk_dian_14 = (UI_renzhe_gk_dian)GetChild("renzhe_gk_dian_14");
            m_renzhe_gk_dian_15 = (UI_renzhe_gk_dian)GetChild("renzhe_gk_dian_15");
            m_renzhe_gk_dian_16 = (UI_renzhe_gk_dian)GetChild("renzhe_gk_dian_16");
            m_renzhe_gk_dian_17 = (UI_renzhe_gk_dian)GetChild("renzhe_gk_dian_17");
            m_renzhe_gk_dian_18 = (UI_renzhe_gk_dian)GetChild("renzhe_gk_dian_18");
            m_renzhe_gk_dian_19 = (UI_renzhe_gk_dian)GetChild("renzhe_gk_dian_19");
            m_renzhe_gk_dian_20 = (UI_renzhe_gk_dian)GetChild("renzhe_gk_dian_20");
            m_renzhe_gk_dian_21 = (UI_renzhe_gk_dian)GetChild("renzhe_gk_dian_21");
            m_renzhe_gk_dian_22 = (UI_renzhe_gk_dian)GetChild("renzhe_gk_dian_22");
            m_renzhe_gk_dian_23 = (UI_renzhe_gk_dian)GetChild("renzhe_gk_dian_23");
            m_renzhe_gk_dian_24 = (UI_renzhe_gk_dian)GetChild("renzhe_gk_dian_24");
            m_renzhe_gk_dian_25 = (UI_renzhe_gk_dian)GetChild("renzhe_gk_dian_25");
            m_renzhe_gk_dian_26 = (UI_renzhe_gk_dian)GetChild("renzhe_gk_dian_26");
            m_renzhe_gk_dian_27 = (UI_renzhe_gk_dian)GetChild("renzhe_gk_dian_27");
            m_renzhe_gk_dian_28 = (UI_renzhe_gk_dian)GetChild("renzhe_gk_dian_28");
            m_renzhe_gk_dian_29 = (UI_renzhe_gk_dian)GetChild("renzhe_gk_dian_29");
            m_renzhe_gk_dian_30 = (UI_renzhe_gk_dian)GetChild("renzhe_gk_dian_30");
        }
    }
}
