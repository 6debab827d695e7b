/*
 * Wraps the End package's End component. CreateInstance builds it from the package; during that
 * build FairyGUI calls ConstructFromXML, which binds the c1 controller and each listed child into
 * fields, including nested wrappers such as UI_Main_Title, UI_Game_parts_04, three UI_Tick_01
 * instances, UI_G0 and UI_Return. Those nested casts succeed only after EndBinder.BindAll has
 * registered the wrapper classes. Two children share names with others and are taken by position
 * instead.
 */
using UnityEngine;
using FairyGUI;

namespace Talvenor.End
{
    public class UI_End : GComponent
    {
        public Controller m_c1;
        public GImage m_other_03;
        public GImage m_Main_01;
        public UI_Main_Title m_Main_Title;
        public GImage m_Main_05;
        public GTextField m_Text_02;
        public GImage m_Main_01_2;
        public GImage m_Task_01;
        public GTextField m_Text_03;
        public GImage m_Task_02;
        public UI_Game_parts_04 m_Game_parts;
        public UI_Tick_01 m_Tick_01;
        public UI_Tick_01 m_Tick_02;
        public UI_Tick_01 m_Tick_03;
        public GTextField m_Text_04;
        public GTextField m_Text_05;
        public GTextField m_Text_06;
        public UI_G0 m_GO;
        public UI_Return m_Return;
        public GImage m_Task_03;
        public GTextField m_Text_07;
        public GTextField m_Text_08;
        public GImage m_n39;
        public GImage m_n41;
        public GTextField m_n42;
        public GTextField m_Text_08_2;
        public GButton m_currency_01;
        public const string URL = "ui://tsxhh807wp580";

        public UI_End()
        {
        }

        public static UI_End CreateInstance()
        {
            return (UI_End)UIPackage.CreateObject("End", "End");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_c1 = GetController("c1");
            m_other_03 = (GImage)GetChild("other_03");
            // GetChild returns the first child named Main_01, which is why the later duplicate
            // needs GetChildAt.
            m_Main_01 = (GImage)GetChild("Main_01");
            m_Main_Title = (UI_Main_Title)GetChild("Main_Title");
            m_Main_05 = (GImage)GetChild("Main_05");
            m_Text_02 = (GTextField)GetChild("Text_02");
            // The second child named Main_01, so it is taken by its index.
            m_Main_01_2 = (GImage)GetChildAt(5);
            m_Task_01 = (GImage)GetChild("Task_01");
            m_Text_03 = (GTextField)GetChild("Text_03");
            m_Task_02 = (GImage)GetChild("Task_02");
            m_Game_parts = (UI_Game_parts_04)GetChild("Game_parts");
            // The three ticks share one wrapper class; each is a separate child with its own c1
            // controller.
            m_Tick_01 = (UI_Tick_01)GetChild("Tick_01");
            m_Tick_02 = (UI_Tick_01)GetChild("Tick_02");
            m_Tick_03 = (UI_Tick_01)GetChild("Tick_03");
            m_Text_04 = (GTextField)GetChild("Text_04");
            m_Text_05 = (GTextField)GetChild("Text_05");
            m_Text_06 = (GTextField)GetChild("Text_06");
            m_GO = (UI_G0)GetChild("GO");
            m_Return = (UI_Return)GetChild("Return");
            m_Task_03 = (GImage)GetChild("Task_03");
            m_Text_07 = (GTextField)GetChild("Text_07");
            // Index 24 for the second Text_08 and index 5 for the second Main_01 are positions in
            // the child list, so reordering children in the editor changes which objects these
            // index lookups return and can make their casts fail.
            m_Text_08 = (GTextField)GetChild("Text_08");
            m_n39 = (GImage)GetChild("n39");
            m_n41 = (GImage)GetChild("n41");
            m_n42 = (GTextField)GetChild("n42");
            // The second child named Text_08, so it is taken by its index.
            m_Text_08_2 = (GTextField)GetChildAt(24);
            m_currency_01 = (GButton)GetChild("currency_01");
        }
    }
}
