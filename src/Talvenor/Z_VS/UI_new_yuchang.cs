/*
 * Wraps the new_yuchang component of the Z_VS package, registered by Z_VSBinder. After the base
 * construction it caches an image, a progress bar, a loader and two transitions so that callers
 * can set progress or play animations without name lookups.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Z_VS
{
    public class UI_new_yuchang : GComponent
    {
        public GImage m_n3;
        public GProgressBar m_jdt_loading;
        public GLoader m_zzq_prompt;
        public Transition m_t1;
        public Transition m_t2;
        public const string URL = "ui://qhb9db48rp1hl";

        public static UI_new_yuchang CreateInstance()
        {
            return (UI_new_yuchang)UIPackage.CreateObject("Z_VS", "new_yuchang");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_n3 = (GImage)GetChild("n3");
            m_jdt_loading = (GProgressBar)GetChild("jdt_loading");
            m_zzq_prompt = (GLoader)GetChild("zzq_prompt");
            // GetTransition searches by name and returns null when no transition has that name.
            m_t1 = GetTransition("t1");
            m_t2 = GetTransition("t2");
        }
    }
}
