using DG.Tweening;
using FairyGUI;
using Talvenor.Z_VS;
using UnityEngine.SceneManagement;

/// <summary>
/// Loading screen of the fish farm: a tip image, the bar fills, then the panel closes and runs its
/// close callbacks; when the farm is being left it loads the Main scene.
/// </summary>
public class NewPoolPanel : BasePanelManager
{
    private UI_new_yuchang m_panel;
    private SystemTools.VoidCallBack m_closeCall;
    private bool m_enter = true;

    protected override PackageDat package
    {
        get { return new PackageDat("fairyGui/Z_VS", "Z_VS", "new_yuchang"); }
    }

    /// <summary>
    /// The tip follows PanelManager.GetIndex, which leaving the farm moves on.
    /// </summary>
    protected override void ViewInit()
    {
        m_panel = (UI_new_yuchang)m_mainView.ui;
        m_panel.m_zzq_prompt.url = UIPackage.GetItemURL("Z_VS", "yc_prompt_" + Singleton<PanelManager>.GetInstance().GetIndex());
        DOTween.To(() => 0f, ChangeBar, 100f, 1f).OnComplete(Loaded);
    }

    public void SetAni(AniType type)
    {
        (type == AniType.one ? m_panel.m_t1 : m_panel.m_t2).Play();
    }

    public void SetCloseCallBack(SystemTools.VoidCallBack call)
    {
        m_closeCall += call;
    }

    /// <summary>
    /// false: the farm is being left.
    /// </summary>
    public void SetInfo(bool enter)
    {
        m_enter = enter;
    }

    private void ChangeBar(float value)
    {
        m_panel.m_jdt_loading.value = value;
    }

    private void Loaded()
    {
        OnClosePanel();
        if (m_closeCall != null)
        {
            m_closeCall();
        }
        if (!m_enter)
        {
            SceneManager.LoadScene("Main");
        }
    }
}
