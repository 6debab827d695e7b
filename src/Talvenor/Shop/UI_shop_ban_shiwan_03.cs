/*
 * Wraps the trial panel item of the Shop package in a typed class. CreateInstance asks the package
 * for the item, and FairyGUI then calls ConstructFromXML. That method caches the controller, the
 * loader, three price buttons, seven plain buttons and two transitions in public fields for
 * outside code to drive. The fields stay null until that call has run.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Shop
{
    /// <summary>
    /// Trial gift panel: five pages picked by c1, each with its page buttons, and three price
    /// buttons.
    /// </summary>
    public class UI_shop_ban_shiwan_03 : GComponent
    {
        public Controller m_c1;
        public GLoader m_zzq_libao;
        public UI_shop_button_price m_n18;
        public UI_shop_button_price m_n35;
        public UI_shop_button_price m_n36;
        public GButton m_n20;
        public GButton m_n25;
        public GButton m_n21;
        public GButton m_n22;
        public GButton m_shop_button_new_1;
        public GButton m_n29;
        public GButton m_n30;
        public Transition m_OpenPanel;
        public Transition m_ClosePanel;
        public const string URL = "ui://sh9p5j3ushp03";

        public static UI_shop_ban_shiwan_03 CreateInstance()
        {
            // The cast holds only if this class is registered with UIObjectFactory under URL
            // before the call; otherwise the package returns a base FairyGUI object and the cast
            // throws.
            return (UI_shop_ban_shiwan_03)UIPackage.CreateObject("Shop", "shop_ban_shiwan_03");
        }

        public override void ConstructFromXML(XML xml)
        {
            // The base call builds the children from the XML, so every lookup below must come
            // after it.
            base.ConstructFromXML(xml);

            m_c1 = GetController("c1");
            m_zzq_libao = (GLoader)GetChild("zzq_libao");
            // A child named n18 of another class makes this cast throw; a missing one leaves the
            // field null.
            m_n18 = (UI_shop_button_price)GetChild("n18");
            m_n35 = (UI_shop_button_price)GetChild("n35");
            m_n36 = (UI_shop_button_price)GetChild("n36");
            m_n20 = (GButton)GetChild("n20");
            m_n25 = (GButton)GetChild("n25");
            m_n21 = (GButton)GetChild("n21");
            m_n22 = (GButton)GetChild("n22");
            m_shop_button_new_1 = (GButton)GetChild("shop_button_new_1");
            m_n29 = (GButton)GetChild("n29");
            m_n30 = (GButton)GetChild("n30");
            m_OpenPanel = GetTransition("OpenPanel");
            m_ClosePanel = GetTransition("ClosePanel");
        }
    }
}
