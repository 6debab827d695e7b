/*
 * Gives typed access to Box_ban: a controller, images, two currency text fields, three GLoaders, a
 * GGraph, a title text field and a transition named fly, each fetched by name after FairyGUI
 * builds the children. UI_Box_open embeds one as m_Box_ban, and that child is created as this type
 * only after BoxBinder.BindAll has registered UI_Box_ban.URL.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Box
{
    public class UI_Box_ban : GComponent
    {
        public Controller m_c1;
        public GImage m_n52;
        public GImage m_n66;
        public GTextField m_currency_05;
        public GTextField m_currency_06;
        public GLoader m_zzq_money02;
        public GLoader m_zzq_money03;
        public GGraph m_graph_eff;
        public GImage m_n68;
        public GTextField m_Main_Title_01;
        public GLoader m_zzq_money01;
        public Transition m_fly;
        public const string URL = "ui://59avd4bhqny44f";

        public static UI_Box_ban CreateInstance()
        {
            return (UI_Box_ban)UIPackage.CreateObject("Box", "Box_ban");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_c1 = GetController("c1");
            m_n52 = (GImage)GetChild("n52");
            m_n66 = (GImage)GetChild("n66");
            m_currency_05 = (GTextField)GetChild("currency_05");
            m_currency_06 = (GTextField)GetChild("currency_06");
            m_zzq_money02 = (GLoader)GetChild("zzq_money02");
            m_zzq_money03 = (GLoader)GetChild("zzq_money03");
            // This class stores the GGraph but draws nothing into it.
            m_graph_eff = (GGraph)GetChild("graph_eff");
            m_n68 = (GImage)GetChild("n68");
            m_Main_Title_01 = (GTextField)GetChild("Main_Title_01");
            m_zzq_money01 = (GLoader)GetChild("zzq_money01");
            m_fly = GetTransition("fly");
        }
    }
}
