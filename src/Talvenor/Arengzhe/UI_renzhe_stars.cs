/*
 * Gives typed access to UI_renzhe_stars, holding a controller, a base image and six star images
 * fetched by name in ConstructFromXML. UI_renzhe_gk_dian contains one. No code here sets the
 * controller's page or the images' visibility; it only stores the references.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Talvenor.Arengzhe
{
    public class UI_renzhe_stars : GComponent
    {
        public Controller m_c1;
        public GImage m_n0;
        public GImage m_star_01;
        public GImage m_star_02;
        public GImage m_star_03;
        public GImage m_star_04;
        public GImage m_star_05;
        public GImage m_star_06;
        public const string URL = "ui://31hfa3d1t5mro";

        public static UI_renzhe_stars CreateInstance()
        {
            return (UI_renzhe_stars)UIPackage.CreateObject("Arengzhe", "renzhe_stars");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_c1 = GetController("c1");
            m_n0 = (GImage)GetChild("n0");
            m_star_01 = (GImage)GetChild("star_01");
            m_star_02 = (GImage)GetChild("star_02");
            m_star_03 = (GImage)GetChild("star_03");
            m_star_04 = (GImage)GetChild("star_04");
            m_star_05 = (GImage)GetChild("star_05");
            m_star_06 = (GImage)GetChild("star_06");
        }
    }
}
