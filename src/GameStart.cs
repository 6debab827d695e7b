using UnityEngine;

/// <summary>
/// The start of the "Main" scene: loads the config, binds the UI packages once, then shows the logo,
/// the story and the welcome screen on the first start, or the hub at once after that.
/// </summary>
public class GameStart : MonoBehaviour
{
    private static bool s_bound;

    void Start()
    {
        // The first use of ReadXml loads the config tables.
        ReadXml config = ReadXml.Instance;
        if (!s_bound)
        {
            GameBinderInit.GetInstance().BindAll();
            s_bound = true;
        }
        if (!Singleton<PanelManager>.GetInstance().LogoIsShow)
        {
            // The logo opens over the welcome screen; its story panel's close reveals it.
            LogoPanel logo = BasePanelManager.CreatePanel<LogoPanel>("LogoPanel");
            logo.SetCallBack(OpenMain);
            BasePanelManager.CreatePanel<CLogoPanel>("CLogoPanel");
        }
        else
        {
            OpenMain();
        }
    }

    private void OpenMain()
    {
        BasePanelManager.CreatePanel<MainPanel>("MainPanel");
    }
}
