/*
 * Shows the scrolling level map: thirty level points, a currency bar, and a background that drifts
 * as the list scrolls. ExtendInit registers ItemMapExt1 for the level point component. ViewInit
 * then hooks the PanelManager close callback and the diamond and gold events, binds input, and
 * fills the points. It may also open a prop panel or an interstitial ad. Closing, whether by
 * button or through PanelManager, goes through ClosePanel. ClosePanel unhooks the currency events,
 * closes the view and then runs any callbacks added by SetCloseCallBack.
 */
using System.Collections.Generic;
using FairyGUI;
using Talvenor.Arengzhe;
using UnityEngine;
using Logic.Core;

public class MapPanel : BasePanelManager
{
    private UI_renzhe_main m_map;
    /// <summary>
    /// Multicast delegate. Each SetCloseCallBack call adds one more handler, so adding the same
    /// handler twice runs it twice on close.
    /// </summary>
    protected SystemTools.VoidCallBack m_closeCallBack;
    protected List<UI_renzhe_gk_dian> m_allLevelItem = new List<UI_renzhe_gk_dian>();
    /// <summary>
    /// Scroll percentage seen by the previous MoveBackGround call. It starts at 1, which matches
    /// the bottom position InitItem scrolls to.
    /// </summary>
    private float m_mapMoveValue = 1f;

    protected override PackageDat package
    {
        get { return new PackageDat("fairyGui/Arengzhe", "Arengzhe", "renzhe_main"); }
    }

    public void SetCloseCallBack(SystemTools.VoidCallBack call)
    {
        m_closeCallBack += call;
    }

    protected override void ViewInit()
    {
        m_map = (UI_renzhe_main) m_mainView.ui;
        Singleton<PanelManager>.GetInstance().AddCloseCallBack(ClosePanel);
        Singleton<ItemSystem>.GetInstance().AddDiamondCountEvent(UpdateDiamondCount);
        Singleton<ItemSystem>.GetInstance().AddGoldCountEvent(UpdateGoldCount);
        BindEvent();
        InitItem();
        NeedSendProp();
        if(SDKMannger.Instance.getIsOpneForceAD())
             SDKMannger.Instance.onInterstitialAd();
    }

    private void NeedSendProp()
    {
        // A null list means there is nothing to hand out. Otherwise a FishPropPanel is opened with
        // the items.
        List<itemInfo> list = Singleton<MapSystem>.GetInstance().SendProp();
        if (list != null)
        {
            FishPropPanel panel = CreatePanel<FishPropPanel>("FishPropPanel", 0f);
            panel.SetProp(list);
        }
    }

    protected override void ExtendInit()
    {
        // Makes FairyGUI build every renzhe_gk_dian component as ItemMapExt1, which the cast in
        // InitItem depends on.
        UIObjectFactory.SetPackageItemExtension(UIPackage.GetItemURL("Arengzhe", "renzhe_gk_dian"),
            typeof(ItemMapExt1));
    }

    private void InitItem()
    {
        // All thirty level points sit inside the first child of the list, and that child is
        // stretched to the screen width.
        UI_renzhe_gk_ban item = (UI_renzhe_gk_ban) m_map.m_list_gk.GetChildAt(0);
        item.width = GRoot.inst.viewWidth;
        m_allLevelItem.Add(item.m_renzhe_gk_dian_01);
        m_allLevelItem.Add(item.m_renzhe_gk_dian_02);
        m_allLevelItem.Add(item.m_renzhe_gk_dian_03);
        m_allLevelItem.Add(item.m_renzhe_gk_dian_04);
        m_allLevelItem.Add(item.m_renzhe_gk_dian_05);
        m_allLevelItem.Add(item.m_renzhe_gk_dian_06);
        m_allLevelItem.Add(item.m_renzhe_gk_dian_07);
        m_allLevelItem.Add(item.m_renzhe_gk_dian_08);
        m_allLevelItem.Add(item.m_renzhe_gk_dian_09);
        m_allLevelItem.Add(item.m_renzhe_gk_dian_10);
        m_allLevelItem.Add(item.m_renzhe_gk_dian_11);
        m_allLevelItem.Add(item.m_renzhe_gk_dian_12);
        m_allLevelItem.Add(item.m_renzhe_gk_dian_13);
        m_allLevelItem.Add(item.m_renzhe_gk_dian_14);
        m_allLevelItem.Add(item.m_renzhe_gk_dian_15);
        m_allLevelItem.Add(item.m_renzhe_gk_dian_16);
        m_allLevelItem.Add(item.m_renzhe_gk_dian_17);
        m_allLevelItem.Add(item.m_renzhe_gk_dian_18);
        m_allLevelItem.Add(item.m_renzhe_gk_dian_19);
        m_allLevelItem.Add(item.m_renzhe_gk_dian_20);
        m_allLevelItem.Add(item.m_renzhe_gk_dian_21);
        m_allLevelItem.Add(item.m_renzhe_gk_dian_22);
        m_allLevelItem.Add(item.m_renzhe_gk_dian_23);
        m_allLevelItem.Add(item.m_renzhe_gk_dian_24);
        m_allLevelItem.Add(item.m_renzhe_gk_dian_25);
        m_allLevelItem.Add(item.m_renzhe_gk_dian_26);
        m_allLevelItem.Add(item.m_renzhe_gk_dian_27);
        m_allLevelItem.Add(item.m_renzhe_gk_dian_28);
        m_allLevelItem.Add(item.m_renzhe_gk_dian_29);
        m_allLevelItem.Add(item.m_renzhe_gk_dian_30);
        // Levels are numbered from 1 by list position, and only the first level not yet passed is
        // marked current. If levels 1 to 4 are passed, point 5 gets SetNow and later points do
        // not. If all thirty are passed, none is marked.
        bool isNow = false;
        for (int i = 0; i < m_allLevelItem.Count; i++)
        {
            ItemMapExt1 levelItem = (ItemMapExt1) m_allLevelItem[i];
            levelItem.SetItemInfo(i + 1);
            if (!isNow&&!levelItem.m_pass)
            {
                isNow = true;
                levelItem.SetNow();
            }
        }
        // The map opens scrolled to its bottom end.
        m_map.m_list_gk.scrollPane.ScrollBottom();
    }

    private void BindEvent()
    {
        m_map.m_button_close.onClick.Add(OnCloseClick);
        m_map.m_list_gk.scrollItemToViewOnClick = false;
        m_map.m_list_gk.scrollPane.onScroll.Add(MoveBackGround);
        m_map.m_renzhe_up.m_plus.onClick.Add(OnShopClick);
    }

    private void OnShopClick()
    {
        AudioManager.Instance.Play((int) VoiceId.Voice_UnLock);
        CreatePanel<ShopPanel>("ShopPanel", 0f);
    }

    private void MoveBackGround()
    {
        // Each scroll event moves the background by one unit, however far the list moved. Rising
        // percY lowers y, falling percY raises it, and y wraps between 0 and the view height. For
        // example, going from percY 1 to 0.9 takes the second branch and adds 1 to y.
        if (m_mapMoveValue < m_map.m_list_gk.scrollPane.percY) //往上移动做减操作
        {
            m_map.m_renzhe_main_01.y -= 1;
            if (m_map.m_renzhe_main_01.y <= 0)
            {
                m_map.m_renzhe_main_01.y = GRoot.inst.viewHeight;
            }
        }
        else if (m_mapMoveValue > m_map.m_list_gk.scrollPane.percY)
        {
            m_map.m_renzhe_main_01.y += 1;
            if (m_map.m_renzhe_main_01.y >= GRoot.inst.viewHeight)
            {
                m_map.m_renzhe_main_01.y = 0;
            }
        }
        m_mapMoveValue = m_map.m_list_gk.scrollPane.percY;
    }

    private void UpdateDiamondCount()
    {
        m_map.m_renzhe_up.m_diamond.text = Singleton<ItemSystem>.GetInstance().DiamondCount.ToString();
    }

    private void UpdateGoldCount()
    {
        m_map.m_renzhe_up.m_gold.text = Singleton<ItemSystem>.GetInstance().GoldCount.ToString();
    }

    private void OnCloseClick()
    {
        AudioManager.Instance.Play((int) VoiceId.Voice_Click);
        // Clears the PanelManager GoToMap flag and unregisters ClosePanel before closing, so the
        // manager does not call it again afterwards.
        PanelManager.GetInstance().GoToMap = false;
        Singleton<PanelManager>.GetInstance().RemoveCloseCallBack(ClosePanel);
        ClosePanel();
    }

    private void ClosePanel()
    {
        // Currency listeners are removed before the view closes, so ItemSystem stops calling this
        // panel's label updates.
        Singleton<ItemSystem>.GetInstance().RemoveDiamondCountEvent(UpdateDiamondCount);
        Singleton<ItemSystem>.GetInstance().RemoveGoldCountEvent(UpdateGoldCount);
        OnClosePanel();
        // Callbacks run only after the panel itself has closed.
        if (m_closeCallBack != null)
        {
            m_closeCallBack();
        }
    }
}
