/*
 * Gives typed access to the Chest component: a controller, images, a UI_Chest_Title_01 bar,
 * several UI_Open and UI_Task children, one UI_box_big, three UI_box_small, a time text field, a
 * GGraph and three transitions. ConstructFromXML fetches every one by name after FairyGUI has
 * built the tree. Because many children are custom classes, BoxBinder.BindAll must have run before
 * a Chest is created, or the nested casts throw.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Box
{
    public class UI_Chest : GComponent
    {
        public Controller m_c1;
        public GImage m_Chest_01;
        public GImage m_n64;
        /// <summary>
        /// Field numbers do not follow child types. m_Chest_02 holds a UI_Chest_Title_01,
        /// m_Chest_08 and m_Chest_11 hold UI_Open types, and m_Chest_09 and m_Chest_10 hold UI_Task
        /// types, so check the declared type before using one.
        /// </summary>
        public UI_Chest_Title_01 m_Chest_02;
        public GImage m_Chest_03;
        public GImage m_lignt;
        public UI_Open_01 m_Chest_08;
        public UI_Task_01 m_Chest_09;
        public UI_Task_02 m_Chest_10;
        public UI_Open_03 m_Chest_11;
        public UI_box_big m_box_big;
        public UI_Open_04 m_Open_04;
        public GImage m_n60;
        public GTextField m_font_time;
        public GImage m_n61;
        public GImage m_n65;
        public GImage m_n66;
        public GImage m_n67;
        public UI_box_small m_box_small_1;
        public UI_box_small m_box_small_2;
        public UI_box_small m_box_small_3;
        public GImage m_n68;
        public GGraph m_graph_box;
        public Transition m_OpenPanel;
        public Transition m_ClosePanel;
        public Transition m_t2;
        public const string URL = "ui://59avd4bhgdnw2m";

        public static UI_Chest CreateInstance()
        {
            return (UI_Chest)UIPackage.CreateObject("Box", "Chest");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_c1 = GetController("c1");
            m_Chest_01 = (GImage)GetChild("Chest_01");
            m_n64 = (GImage)GetChild("n64");
            m_Chest_02 = (UI_Chest_Title_01)GetChild("Chest_02");
            m_Chest_03 = (GImage)GetChild("Chest_03");
            m_lignt = (GImage)GetChild("lignt");
            m_Chest_08 = (UI_Open_01)GetChild("Chest_08");
            m_Chest_09 = (UI_Task_01)GetChild("Chest_09");
            m_Chest_10 = (UI_Task_02)GetChild("Chest_10");
            m_Chest_11 = (UI_Open_03)GetChild("Chest_11");
            m_box_big = (UI_box_big)GetChild("box_big");
            m_Open_04 = (UI_Open_04)GetChild("Open_04");
            m_n60 = (GImage)GetChild("n60");
            m_font_time = (GTextField)GetChild("font_time");
            m_n61 = (GImage)GetChild("n61");
            m_n65 = (GImage)GetChild("n65");
            m_n66 = (GImage)GetChild("n66");
            m_n67 = (GImage)GetChild("n67");
            // The three small boxes are separate fields with the suffixes 1 to 3, not zero-padded
            // like the Arengzhe slots, so code that builds these names must match that form.
            m_box_small_1 = (UI_box_small)GetChild("box_small_1");
            m_box_small_2 = (UI_box_small)GetChild("box_small_2");
            m_box_small_3 = (UI_box_small)GetChild("box_small_3");
            m_n68 = (GImage)GetChild("n68");
            m_graph_box = (GGraph)GetChild("graph_box");
            m_OpenPanel = GetTransition("OpenPanel");
            m_ClosePanel = GetTransition("ClosePanel");
            m_t2 = GetTransition("t2");
        }
    }
}
