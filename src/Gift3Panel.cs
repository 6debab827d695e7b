/*
 * Shows a priced gift offer and sends its purchase through the SDK payment call. SetGiftId picks
 * one of two gift ids by GiftType and fills the price texts and icon, so it must run after
 * ViewInit has cast m_panel. The first press of one button switches to a second gift of the same
 * type, and the next press closes the panel. The buy button pays for whichever id is current. When
 * payment calls back, SDKCall buys the box, shows model and item popups, plays the close animation
 * and fires m_call.
 */
using System.Collections.Generic;
using FairyGUI;
using UnityEngine;
using Talvenor.Shop;

/// <summary>
/// 新手礼包
/// </summary>
public class Gift3Panel:BasePanelManager
{
    private UI_shop_shiwan_01main m_panel;
    private int m_giftId;
    /// <summary>
    /// Counts presses of the swap button. It only rises from zero to one, so every later press
    /// takes the close branch.
    /// </summary>
    private int m_clickNum;
    private GiftType m_type;
    public SystemTools.VoidCallBack m_call;
    protected override PackageDat package
    {
        get
        {
            return new PackageDat("fairyGui/Shop","Shop","shop_shiwan_01main");
        }
    }
    protected override void ViewInit()
    {
        m_panel = (UI_shop_shiwan_01main)m_mainView.ui;
        // The buttons are wired only after the opening animation finishes, so presses made during
        // the animation do nothing.
        m_panel.m_shop_ban_shiwan_01.m_OpenPanel.Play(BindEvent);
    }

    private void BindEvent()
    {
        m_panel.m_shop_ban_shiwan_01.m_shop_button_new_1.onClick.Add(OnC1LClick);
        m_panel.m_shop_ban_shiwan_01.m_shop_button_new.onClick.Add(OnBuyClick);
    }

    public void SetGiftId(GiftType type)
    {
        m_type = type;
        if (m_type == GiftType.NEW)
        {
            m_giftId = 1112;
            gift gift = Singleton<ShopSystem>.GetInstance().GetGiftInfo(m_giftId);
            m_panel.m_shop_ban_shiwan_01.m_font_xianjia.text = "现价：" + gift.goods_price + "元";
            m_panel.m_shop_ban_shiwan_01.m_font_yuanjia.text = "原价：" + gift.goods_primecost + "元";
            m_panel.m_shop_ban_shiwan_01.m_zzq_libao.url = UIPackage.GetItemURL("Shop", gift.goods_icon);
        }
        else
        {
            m_giftId = 1113;
            gift gift = Singleton<ShopSystem>.GetInstance().GetGiftInfo(m_giftId);
            m_panel.m_shop_ban_shiwan_01.m_font_xianjia.text = "现价：" + gift.goods_price + "元";
            m_panel.m_shop_ban_shiwan_01.m_font_yuanjia.text = "原价：" + gift.goods_primecost + "元";
            m_panel.m_shop_ban_shiwan_01.m_zzq_libao.url = UIPackage.GetItemURL("Shop", gift.goods_icon);
        }
    }
    
    /// <summary>
    /// The first press replays the opening animation and overwrites m_giftId with the alternate
    /// gift. A buy after that charges for the alternate gift, not the one SetGiftId chose.
    /// </summary>
    private void OnC1LClick()
    {
        if (m_clickNum == 0)
        {
            m_clickNum++;
            if (m_type == GiftType.NEW)
            {
                m_panel.m_shop_ban_shiwan_01.m_OpenPanel.Play();
                m_giftId = 1133;
                gift gift = Singleton<ShopSystem>.GetInstance().GetGiftInfo(m_giftId);
                m_panel.m_shop_ban_shiwan_01.m_font_xianjia.text = "现价：" + gift.goods_price + "元";
                m_panel.m_shop_ban_shiwan_01.m_font_yuanjia.text = "原价：" + gift.goods_primecost + "元";
                m_panel.m_shop_ban_shiwan_01.m_zzq_libao.url = UIPackage.GetItemURL("Shop", gift.goods_icon);
            }
            else
            {
                m_panel.m_shop_ban_shiwan_01.m_OpenPanel.Play();
                m_giftId = 1136;
                gift gift = Singleton<ShopSystem>.GetInstance().GetGiftInfo(m_giftId);
                m_panel.m_shop_ban_shiwan_01.m_font_xianjia.text = "现价：" + gift.goods_price + "元";
                m_panel.m_shop_ban_shiwan_01.m_font_yuanjia.text = "原价：" + gift.goods_primecost + "元";
                m_panel.m_shop_ban_shiwan_01.m_zzq_libao.url = UIPackage.GetItemURL("Shop", gift.goods_icon);
            }
        }
        else
        {
            m_panel.m_shop_ban_shiwan_01.m_ClosePanel.Play(ClosePanel);
        }
        
    }
    
    private void OnC1RClick()
    {
        SDKMannger.Instance.SetPayFunc(SDKCall, null, m_giftId, -1);
    }

    private void OnBuyClick()
    {
        SDKMannger.Instance.SetPayFunc(SDKCall, null, m_giftId, -1);
    }
    /// <summary>
    /// Reads m_giftId when the payment callback runs. Entries are sorted as in GetPropPanel: items
    /// to item, model ids to model, NOTHING logged and dropped. The model popup's close callback
    /// leads on to GetProp.
    /// </summary>
    private void SDKCall()
    {
        List<itemInfo> prop=Singleton<ShopSystem>.GetInstance().BuyPropBox(m_giftId);
        for (int i = 0; i < prop.Count; i++)
        {
            switch (SystemTools.SystemTools.WhatId(prop[i].itemid))
            {
                case IdType.ITEM:
                    item.Add(prop[i]);
                    break;
                case IdType.NOTHING:
                    Debug.Log("id填写错误！"+prop[i].itemid);
                    break;
                default:
                    model.Add(prop[i].itemid);
                    break;
            }
        }
        if (model.Count != 0)
        {
            ModelPropPanel panel = CreatePanel<ModelPropPanel>("ModelPropPanel", -5);
            panel.SetModelList(model);
            panel.SetCloseCallBack(GetProp);
        }
        else
        {
            GetProp();
        }
        // The close animation starts right after the popups are created. m_call runs at once and
        // does not wait for the animation to end.
        m_panel.m_shop_ban_shiwan_01.m_ClosePanel.Play(ClosePanel);
        if (m_call != null)
        {
            m_call();
        }
    }
    private List<itemInfo> item = new List<itemInfo>();
    private List<int> model = new List<int>();

    /// <summary>
    /// Unlike the model popup, the item popup gets no close callback, so closing it does not affect
    /// this panel.
    /// </summary>
    private void GetProp()
    {
        if (item.Count != 0)
        {
            FishPropPanel panel=CreatePanel<FishPropPanel>("FishPropPanel",-5);
            panel.SetProp(item);
        }
    }

    private void ClosePanel()
    {
        OnClosePanel();
    }
}
