/*
 * Turns a bought box or a given item list into reward popups. Each entry is sorted by WhatId:
 * plain items go to one list, model ids to another, and NOTHING entries are logged and dropped.
 * When any model ids exist, a ModelPropPanel shows them first, and its close callback runs
 * GetProp. GetProp then shows the items in a FishPropPanel, whose close callback closes this
 * panel. A popup is skipped when its list is empty, so a result with nothing usable closes the
 * panel at once.
 */
using System.Collections.Generic;
using FairyGUI;
using UnityEngine;
using Talvenor.Shop;

public class GetPropPanel:BasePanelManager
{
    /// <summary>
    /// Both lists live as long as the panel, so a second SetId or SetItemId call adds to what the
    /// first one collected.
    /// </summary>
    private List<itemInfo> item = new List<itemInfo>();
    private List<int> model = new List<int>();

    protected override PackageDat package
    {
        get
        {
            return new PackageDat("fairyGui/Main","Main","con_getProp");
        }
    }
    protected override void ViewInit()
    {
    }

    /// <summary>
    /// 设置Id
    /// </summary>
    /// <param name="id"></param>
    public void SetId(int id)
    {
        List<itemInfo> prop = new List<itemInfo>();
        // The shop table is checked before the gift table, so an id found in both buys the shop
        // box. An id in neither leaves prop empty, and the panel closes straight away.
        if (ReadXml.Instance.m_shop.ContainsKey(id))
        {
            prop=Singleton<ShopSystem>.GetInstance().BuyShopBox(id);
        }else if (ReadXml.Instance.m_allGift.ContainsKey(id))
        {
            prop=Singleton<ShopSystem>.GetInstance().BuyPropBox(id);
        }
         for (int i=0;i<prop.Count;i++)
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
    }

    /// <summary>
    /// 购买礼包
    /// </summary>
    /// <param name="prop"></param>
    public void SetItemId(List<itemInfo>prop)
    {
        for (int i=0;i<prop.Count;i++)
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
    }

    /// <summary>
    /// This is the second stage of the chain. It is reached directly when there are no models, or
    /// from the model popup's close callback.
    /// </summary>
    private void GetProp()
    {
        if (item.Count !=0)
        {
            FishPropPanel panel=CreatePanel<FishPropPanel>("FishPropPanel",-5);
            panel.SetProp(item);
            panel.SetCloseCallBack(ClosePanel);
        }
        else
        {
            ClosePanel();
        }
    }
    private void ClosePanel()
    {
        OnClosePanel();
    }
}
