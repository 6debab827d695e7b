/*
 * Casts the shop_main view to UI_shop_main in ViewInit and hooks up its close button. Unlike the
 * Cover panels, closing here plays no sound.
 */
using Talvenor.Shop;

/// <summary>
/// The shop screen; closing it runs the close callbacks.
/// </summary>
public class ShopPanel : BasePanelManager
{
    private UI_shop_main m_shop;
    private SystemTools.VoidCallBack m_closeCallBack;

    protected override PackageDat package
    {
        get { return new PackageDat("fairyGui/Shop", "Shop", "shop_main"); }
    }

    public void SetCloseCallBack(SystemTools.VoidCallBack call)
    {
        // Callbacks accumulate with += and none are removed here. They all run in order after
        // OnClosePanel.
        m_closeCallBack += call;
    }

    protected override void ViewInit()
    {
        m_shop = (UI_shop_main)m_mainView.ui;
        m_shop.m_btn_close.onClick.Add(OnCloseClick);
    }

    private void OnCloseClick()
    {
        OnClosePanel();
        if (m_closeCallBack != null)
        {
            m_closeCallBack();
        }
    }
}
