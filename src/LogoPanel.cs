//------------------------------------
//    Title:加载UI
//    主題：欢迎界面
//------------------------------------
using UnityEngine;
using Talvenor.Cover;
using SystemTools;
using FairyGUI;
using LitJson;


/// <summary>
/// Shows the cover menu from the Cover package, marks the logo as shown, plays the open animation
/// and the menu's t1 transition, and sets the logo image. Clicks are wired only two seconds after
/// ViewInit. A click then reports the start, closes the panel and runs every callback registered
/// through SetCallBack.
/// </summary>
public class LogoPanel : BasePanelManager
{
    UI_Menu m_menu;
    VoidCallBack m_callBack;

    override protected PackageDat package
    {
        get
        {
            return new PackageDat("fairyGui/Cover", "Cover", "Menu");
        }
    }

    public LogoPanel() { }

    /// <summary>
    /// 設置回调
    /// </summary>
    public void SetCallBack(VoidCallBack call)
    {
        // Callbacks add up rather than replace, so registering the same delegate twice makes it
        // run twice on close.
        m_callBack += call;
    }

    override protected void ViewInit()
    {
        Singleton<PanelManager>.GetInstance().LogoIsShow = true;
        m_menu = m_mainView.ui as UI_Menu;
        PlayOpenPanelAni();
        m_menu.m_t1.Play();
       
        // BindEvent is looked up by name here, so renaming that method silently breaks the delayed
        // click binding.
        base.Invoke("BindEvent",2);
        SetLogo();
        UMengMannger.Instance.MP_FristGoinGame();

    }

    private void BindEvent()
    {
        m_menu.onClick.Add(OnCloseClick);
    }

    /// <summary>
    /// 设置logo
    /// </summary>
    private void SetLogo()
    {
        m_menu.m_loader_icon.url = UIPackage.GetItemURL("Cover", "logo2");
    }

    /// <summary>
    /// 关闭事件
    /// </summary>
    private void OnCloseClick()
    {
        UMengMannger.Instance.MP_ClickStartGame();
        OnClosePanel();
        // The callback stays null if SetCallBack was never called; the panel still closes in that
        // case.
        if (m_callBack != null)
        {
            m_callBack();
        }
        else
        {
            print("回调为空");
        }
    }
}
