using FairyGUI;
using Talvenor.Shop;

/// <summary>
/// A gift offer: each gift shows its price, original price and picture. Buying goes through the
/// payment panel; only a paid purchase hands the gift to GetPropPanel, which grants and shows it,
/// then the gold callbacks run and the offer closes.
/// </summary>
public class Gift2Panel : BasePanelManager
{
    private UI_shop_gift_main m_panel;
    private int[] m_allGift;
    private SystemTools.VoidCallBack m_goldCall;

    protected override PackageDat package
    {
        get { return new PackageDat("fairyGui/Shop", "Shop", "shop_gift_main"); }
    }

    protected override void ViewInit()
    {
        m_panel = (UI_shop_gift_main)m_mainView.ui;
        m_panel.m_gifts.itemRenderer = RenderGift;
        m_panel.m_btn_close.onClick.Add(ClosePanel);
    }

    public void SetGiftId(int giftId)
    {
        ShowGift(giftId);
    }

    public void SetGoldCall(SystemTools.VoidCallBack call)
    {
        m_goldCall += call;
    }

    /// <summary>
    /// One row per gift, in the order given.
    /// </summary>
    protected void ShowGift(params int[] allGift)
    {
        m_allGift = allGift;
        m_panel.m_gifts.numItems = allGift.Length;
    }

    private void RenderGift(int index, GObject obj)
    {
        UI_shop_gift_ban item = (UI_shop_gift_ban)obj;
        int giftId = m_allGift[index];
        gift info = Singleton<ShopSystem>.GetInstance().GetGiftInfo(giftId);
        item.m_font_xianjia.text = "现价：" + info.goods_price + "元";
        item.m_font_yuanjia.text = "原价：" + info.goods_primecost + "元";
        item.m_zzq_libao.url = UIPackage.GetItemURL("Shop", info.goods_icon);
        item.m_btn_buy.onClick.Add(() => SDKMannger.Instance.SetPayFunc(() => OnPaid(giftId), null, giftId, -1));
    }

    private void OnPaid(int giftId)
    {
        CreatePanel<GetPropPanel>("GetPropPanel").SetId(giftId);
        if (m_goldCall != null)
        {
            m_goldCall();
        }
        ClosePanel();
    }

    private void ClosePanel()
    {
        OnClosePanel();
    }
}
