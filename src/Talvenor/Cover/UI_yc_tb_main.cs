/*
 * Component subclass that keeps a loader and one transition, looked up by name once construction
 * runs. It holds no state beyond these two references.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Cover
{
    /// <summary>
    /// Unlock icon over a locked pool.
    /// </summary>
    public class UI_yc_tb_main : GComponent
    {
        public GLoader m_zzq_01;
        public Transition m_t0;
        public const string URL = "ui://cv7k2m9aycv07";

        public static UI_yc_tb_main CreateInstance()
        {
            return (UI_yc_tb_main)UIPackage.CreateObject("Cover", "yc_tb_main");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_zzq_01 = (GLoader)GetChild("zzq_01");
            m_t0 = GetTransition("t0");
        }
    }
}
