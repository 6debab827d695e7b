/*
 * Wraps the vs_main_sousuo component of the Z_VS package as a typed class. Once the base call has
 * built the children, ConstructFromXML caches a movie clip, three images, two graph holders, a
 * phb_ban_00 component and the OpenPanel transition.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Z_VS
{
    public class UI_vs_main_sousuo : GComponent
    {
        public GImage m_other_03;
        public GMovieClip m_MovieClip1;
        public GImage m_vs_sousuo;
        public GGraph m_graph_motor;
        public GGraph m_graph_role;
        public GComponent m_phb_ban_00;
        public GImage m_vs_fdj;
        public Transition m_OpenPanel;
        public const string URL = "ui://qhb9db48p77tf";

        public static UI_vs_main_sousuo CreateInstance()
        {
            return (UI_vs_main_sousuo)UIPackage.CreateObject("Z_VS", "vs_main_sousuo");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_other_03 = (GImage)GetChild("other_03");
            // Cast to GMovieClip, so the child named MovieClip1 must stay a movie clip in the
            // design or construction throws here.
            m_MovieClip1 = (GMovieClip)GetChild("MovieClip1");
            m_vs_sousuo = (GImage)GetChild("vs_sousuo");
            m_graph_motor = (GGraph)GetChild("graph_motor");
            m_graph_role = (GGraph)GetChild("graph_role");
            m_phb_ban_00 = (GComponent)GetChild("phb_ban_00");
            m_vs_fdj = (GImage)GetChild("vs_fdj");
            m_OpenPanel = GetTransition("OpenPanel");
        }
    }
}
