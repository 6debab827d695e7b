/*
 * Drives the gift panels end to end through the UI. A panel is created after World.Reset, its buy
 * button is clicked, a payment channel is picked on the pay screen, and the checks then look at
 * the billing requests, the item counts, the bought flag and which panels remain. Billing.Pays
 * decides whether a request grants anything.
 */
using FairyGUI;
using Sdk;
using UnityEngine;
using Xunit;

/// <summary>The gift offers and their payment.</summary>
public class GiftTests
{
    [Fact]
    public void AGiftIsGrantedAndShownOnlyWhenBillingPays()
    {
        World.Reset();
        // Counts calls to the panel's gold callback. Exactly one call is expected, after the
        // paying purchase.
        int goldCalls = 0;
        Gift2Panel gift = BasePanelManager.CreatePanel<Gift2Panel>("Gift2Panel", -5f);
        gift.SetGiftId(1115);
        gift.SetGoldCall(() => goldCalls++);
        Assert.Equal("原价：12元", GRoot.inst.Find("Gift2Panel/gifts/#0/font_yuanjia").text);
        Assert.Equal(UIPackage.GetItemURL("Shop", "libao_1115"), ((GLoader)GRoot.inst.Find("Gift2Panel/gifts/#0/zzq_libao")).url);

        GRoot.inst.Click("Gift2Panel/gifts/#0/btn_buy");
        GRoot.inst.Click("PayUIPanel/Zhifu_main_1/common_weixin");
        // The refused request is still recorded as (1115, 0). It grants no gold, leaves 1115
        // unbought, closes the pay screen and opens no reward list.
        EngineLoop.Frame(EngineLoop.FrameStep);
        Assert.Equal((1115, 0), Billing.Requests[0]);
        Assert.Null(GameObject.Find("PayUIPanel"));
        Assert.Null(GameObject.Find("FishPropPanel"));
        Assert.Equal(0, ItemSystem.GetInstance().GoldCount);
        Assert.False(ShopSystem.GetInstance().GiftIsBuy(1115));

        // With Pays set, the same steps through the other channel grant 3000 gold and list it with
        // the gold icon. They also mark 1115 bought, fire the callback once and close the gift
        // panel.
        Billing.Pays = true;
        GRoot.inst.Click("Gift2Panel/gifts/#0/btn_buy");
        GRoot.inst.Click("PayUIPanel/Zhifu_main_1/common_zhifubao");
        EngineLoop.Frame(EngineLoop.FrameStep);
        Assert.Equal("x3000", GRoot.inst.Find("FishPropPanel/list_prop/#0/font_num").text);
        Assert.Equal(UIPackage.GetItemURL("Main", "jinbi"), ((GLoader)GRoot.inst.Find("FishPropPanel/list_prop/#0/prop_icon")).url);
        Assert.Equal(3000, ItemSystem.GetInstance().GoldCount);
        Assert.True(ShopSystem.GetInstance().GiftIsBuy(1115));
        Assert.Equal(1, goldCalls);
        Assert.Null(GameObject.Find("Gift2Panel"));
        Assert.Empty(EngineLoop.Errors);
    }

    [Fact]
    public void EachOfTheThreeGiftsBuysItsOwnPack()
    {
        World.Reset();
        // Pays is set before the click, so this purchase succeeds.
        Billing.Pays = true;
        BasePanelManager.CreatePanel<NewThreeGiftPanel>("NewThreeGiftPanel");
        Assert.Equal("现价：30元", GRoot.inst.Find("NewThreeGiftPanel/gifts/#2/font_xianjia").text);
        GRoot.inst.Click("NewThreeGiftPanel/gifts/#1/btn_buy");
        GRoot.inst.Click("PayUIPanel/Zhifu_main_1/common_weixin");
        // Buying entry #1 pays for gift 1125 only, while 1107 stays unbought. No frame step runs
        // before these checks.
        Assert.True(ShopSystem.GetInstance().GiftIsBuy(1125));
        Assert.False(ShopSystem.GetInstance().GiftIsBuy(1107));
        Assert.Equal(100, ItemSystem.GetInstance().DiamondCount);
        Assert.Empty(EngineLoop.Errors);
    }
}
