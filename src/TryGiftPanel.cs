/*
 * Shows a shop panel that moves between gift offers by changing controller m_c1's page and
 * reloading the gift shown. Opening plays the open transition and binds the buttons only when it
 * finishes, then shows gift 1134. Buy buttons pay for the current m_giftId through SDKMannger. On
 * success, SDKCall sorts the bought entries, opens the model and item panels and plays the close
 * transition.
 */
using System.Collections.Generic;
using FairyGUI;
using Talvenor.Shop;

public class TryGiftPanel : BasePanelManager {
    private UI_shop_shiwan_02main m_panel;
    /// <summary>
    /// Gift currently shown; every buy button pays for this id, and only InitFace changes it.
    /// </summary>
    private int m_giftId;
    /// <summary>
    /// Plain items from SDKCall, handed to FishPropPanel by GetProp.
    /// </summary>
    private List<itemInfo> item = new List<itemInfo>();
    /// <summary>
    /// Model ids from SDKCall, handed to ModelPropPanel.
    /// </summary>
    private List<int> model = new List<int>();
    protected override PackageDat package
    {
        get { return new PackageDat("fairyGui/Shop", "Shop", "shop_shiwan_02main"); }
    }
    protected override void ViewInit()
    {
        m_panel = (UI_shop_shiwan_02main)m_mainView.ui;
        // Buttons stay unbound until the open transition completes, so clicks during it do
        // nothing.
        m_panel.m_shop_ban_shiwan_03.m_OpenPanel.Play(BindEvent);
        InitFace(1134);
    }

    private void InitFace(int giftId)
    {
        m_giftId = giftId;
        gift _gift = Singleton<ShopSystem>.GetInstance().GetGiftInfo(giftId);
        m_panel.m_shop_ban_shiwan_03.m_zzq_libao.url = UIPackage.GetItemURL("Shop", _gift.goods_icon);
        // The same price text goes on the three buy buttons m_n18, m_n35 and m_n36, whichever page
        // shows them.
        m_panel.m_shop_ban_shiwan_03.m_n18.m_title_01.text = _gift.goods_price.ToString() + "元";
        m_panel.m_shop_ban_shiwan_03.m_n35.m_title_01.text = _gift.goods_price.ToString() + "元";
        m_panel.m_shop_ban_shiwan_03.m_n36.m_title_01.text = _gift.goods_price.ToString() + "元";
    }

    private void BindEvent()
    {
        m_panel.m_shop_ban_shiwan_03.m_n20.onClick.Add(OnC0LClick);
        m_panel.m_shop_ban_shiwan_03.m_n25.onClick.Add(OnC0RClick);
        m_panel.m_shop_ban_shiwan_03.m_n21.onClick.Add(OnC1LClick);
        m_panel.m_shop_ban_shiwan_03.m_n18.onClick.Add(OnC1RClick);
        m_panel.m_shop_ban_shiwan_03.m_n22.onClick.Add(OnC2LClick);
        m_panel.m_shop_ban_shiwan_03.m_n35.onClick.Add(OnC2RClick);
        m_panel.m_shop_ban_shiwan_03.m_shop_button_new_1.onClick.Add(OnResumeClick);
        m_panel.m_shop_ban_shiwan_03.m_n36.onClick.Add(OnC3RClick);
        m_panel.m_shop_ban_shiwan_03.m_n29.onClick.Add(OnC4LClick);
        m_panel.m_shop_ban_shiwan_03.m_n30.onClick.Add(OnC4RClick);
    }

    private void OnC0LClick() {
        m_panel.m_shop_ban_shiwan_03.m_OpenPanel.Play();
        // Both m_n20 and m_n25 lead to page 1 with gift 1134.
        m_panel.m_shop_ban_shiwan_03.m_c1.selectedIndex = 1;
        InitFace(1134);
    }

    private void OnC0RClick() {
        m_panel.m_shop_ban_shiwan_03.m_OpenPanel.Play();
        m_panel.m_shop_ban_shiwan_03.m_c1.selectedIndex = 1;
        InitFace(1134);
    }

    private void OnC1LClick() {
        m_panel.m_shop_ban_shiwan_03.m_OpenPanel.Play();
        m_panel.m_shop_ban_shiwan_03.m_c1.selectedIndex = 2;
        InitFace(1135);
    }

    private void OnC1RClick() {
        // Success runs SDKCall; there is no failure callback, and the last argument is -1.
        SDKMannger.Instance.SetPayFunc(SDKCall, null, m_giftId, -1);
    }

    private void OnC2LClick() {
        m_panel.m_shop_ban_shiwan_03.m_OpenPanel.Play();
        m_panel.m_shop_ban_shiwan_03.m_c1.selectedIndex = 3;
        InitFace(1136);
    }

    private void OnC2RClick() {
        SDKMannger.Instance.SetPayFunc(SDKCall, null, m_giftId, -1);
    }

    private void OnResumeClick() {
        m_panel.m_shop_ban_shiwan_03.m_OpenPanel.Play();
        // The page changes but the gift does not, so m_giftId keeps the gift last loaded, for
        // example 1136 after OnC2LClick.
        m_panel.m_shop_ban_shiwan_03.m_c1.selectedIndex = 4;
    }

    private void OnC3RClick() {
        SDKMannger.Instance.SetPayFunc(SDKCall, null, m_giftId, -1);
    }

    private void OnC4LClick() {
        m_panel.m_shop_ban_shiwan_03.m_OpenPanel.Play();
        // ClosePanel runs once the close transition finishes.
        m_panel.m_shop_ban_shiwan_03.m_ClosePanel.Play(ClosePanel);
    }

    private void OnC4RClick() {
        m_panel.m_shop_ban_shiwan_03.m_OpenPanel.Play();
        // Returns to page 3 without calling InitFace, so the gift loaded before stays in m_giftId.
        m_panel.m_shop_ban_shiwan_03.m_c1.selectedIndex = 3;
    }

    private void ClosePanel() {
        OnClosePanel(0f);
    }

    private void SDKCall() {
        // WhatId classifies each granted entry: ITEM entries go to item, NOTHING entries are only
        // logged, and every other type is kept as a model id.
        List<itemInfo> _itemInfo = Singleton<ShopSystem>.GetInstance().BuyPropBox(m_giftId);
        for (int i = 0; i < _itemInfo.Count; i++)
        {
            switch (SystemTools.SystemTools.WhatId(_itemInfo[i].itemid))
            {
                case IdType.ITEM:
                    item.Add(_itemInfo[i]);
                    break;
                case IdType.NOTHING:
                    UnityEngine.Debug.Log("id填写错误！" + _itemInfo[i].itemid);
                    break;
                default:
                    model.Add(_itemInfo[i].itemid);
                    break;
            }
        }
        // When model ids exist, GetProp runs as the model panel's close callback, so the item
        // panel follows it; otherwise GetProp runs at once.
        if (model.Count != 0)
        {
            ModelPropPanel _panel = CreatePanel<ModelPropPanel>("ModelPropPanel", -5f);
            _panel.SetModelList(model);
            _panel.SetCloseCallBack(GetProp);
        }
        else GetProp();

        // The close transition starts right away, without waiting for the child panels.
        m_panel.m_shop_ban_shiwan_03.m_ClosePanel.Play(ClosePanel);
    }

    private void GetProp()
    {
        // With no plain items, no item panel opens.
        if (item.Count != 0)
        {
            FishPropPanel _panel = CreatePanel<FishPropPanel>("FishPropPanel", -5f);
            _panel.SetProp(item);
        }
    }
}
