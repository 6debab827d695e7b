using FairyGUI;
using UnityEngine;

/// <summary>
/// Base of every panel. CreatePanel builds the whole panel before it returns: a GameObject named
/// after the panel carrying it, its package, ExtendInit, the view, its z-order and stack entry, then
/// ViewInit.
/// </summary>
public abstract class BasePanelManager : MonoBehaviour
{
    protected UIPanel m_mainView;
    protected int m_zorder;

    protected abstract PackageDat package { get; }

    protected abstract void ViewInit();

    /// <summary>
    /// Runs after the panel's own package is loaded and before its view is created.
    /// </summary>
    protected virtual void ExtendInit()
    {
    }

    /// <summary>
    /// depth places the panel's GameObject along z (negative is nearer the camera); the drawing
    /// order comes from the z-order.
    /// </summary>
    public static T CreatePanel<T>(string name, float depth = 0f) where T : BasePanelManager
    {
        GameObject go = new GameObject(name);
        go.transform.localPosition = new Vector3(0, 0, depth);
        T panel = go.AddComponent<T>();
        panel.Init();
        return panel;
    }

    private void Init()
    {
        PackageDat dat = package;
        UIPackage.AddPackage(dat.m_path);
        ExtendInit();
        m_mainView = gameObject.AddComponent<UIPanel>();
        m_mainView.packageName = dat.m_packageName;
        m_mainView.componentName = dat.m_componentName;
        GameUIPanelController controller = SingletonRenvilin<GameUIPanelController>.Instance;
        m_zorder = controller.AddPanelZorder();
        m_mainView.SetSortingOrder(m_zorder, true);
        controller.PushPanel(this);
        ViewInit();
    }

    protected void PlayOpenPanelAni(SystemTools.VoidCallBack onFinish = null)
    {
        PlayViewAni("OpenPanel", onFinish);
    }

    protected void PlayClosePanelAni(SystemTools.VoidCallBack onFinish)
    {
        PlayViewAni("ClosePanel", onFinish);
    }

    /// <summary>
    /// Plays the view's own transition and calls back when it ends; a view without it calls back
    /// at once.
    /// </summary>
    private void PlayViewAni(string name, SystemTools.VoidCallBack onFinish)
    {
        Transition ani = m_mainView.ui.GetTransition(name);
        if (ani == null)
        {
            if (onFinish != null) onFinish();
            return;
        }
        ani.Play(onFinish == null ? (PlayCompleteCallback)null : onFinish.Invoke);
    }

    /// <summary>
    /// Gives back the z-order and the stack entry, and destroys the panel after delay seconds (at
    /// the end of the frame at the least).
    /// </summary>
    protected internal void OnClosePanel(float delay = 0f)
    {
        GameUIPanelController controller = SingletonRenvilin<GameUIPanelController>.Instance;
        controller.RemovePanelZorder();
        controller.PopPanel();
        Destroy(gameObject, delay);
    }
}
