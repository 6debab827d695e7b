/*
 * Drives the chest screen, its tutorial and the reward panels the way a player would, by clicking
 * FairyGUI paths and advancing EngineLoop, then checks gold, diamonds, controller pages and which
 * GameObjects exist. Each test starts from World.Reset, so ItemSystem, BoxSystem and TeachSystem
 * begin fresh. RevealAll is shared by the flows that open a chest: it taps BoxPropPanel until the
 * panel is gone. Three of the four tests end by asserting that EngineLoop.Errors stayed empty.
 */
using FairyGUI;
using UnityEngine;
using Xunit;

/// <summary>The chest screen, its tutorial and the reward panels.</summary>
public class ChestTests
{
    /// <summary>Taps the chest's reward reveal until it closes.</summary>
    private static void RevealAll()
    {
        // At most ten rounds, so a panel that never closes ends the loop and the Assert.Null below
        // fails instead of the test hanging.
        for (int i = 0; i < 10 && GameObject.Find("BoxPropPanel") != null; i++)
        {
            // Two units of engine time pass before each tap, the same wait the reward test uses
            // between its own taps.
            EngineLoop.Run(2);
            // The panel is checked again after the run and tapped only if it is still there.
            if (GameObject.Find("BoxPropPanel") != null) GRoot.inst.Click("BoxPropPanel/graph_touch");
        }
        // One more run lets the close started by the last tap finish before the panel's absence is
        // checked.
        EngineLoop.Run(1);
        Assert.Null(GameObject.Find("BoxPropPanel"));
    }

    [Fact]
    public void ChestScreenOpensMissionFreeAndDiamondChestsAndVisitsTheShop()
    {
        World.Reset();
        // The chest tutorial is marked done first, because on a fresh world that tutorial opens
        // over BoxPanel, as the tutorial test below shows.
        TeachSystem.GetInstance().BoxTeach();
        ItemSystem items = ItemSystem.GetInstance();
        items.GoldCount = 1000;
        BasePanelManager.CreatePanel<BoxPanel>("BoxPanel");
        EngineLoop.Run(1);

        GRoot.inst.Click("BoxPanel/Chest_08");
        // Ten units of engine time pass after the chest tap, and the panel's c1 page is expected
        // to move from 0 to 1.
        EngineLoop.Run(10);
        Assert.Equal(1, GRoot.inst.Find("BoxPanel").asCom.GetController("c1").selectedIndex);
        // The price is read from BoxSystem rather than written as a number, so both the label
        // check and the gold sum follow whatever price is configured.
        int cost = BoxSystem.GetInstance().GetMoney();
        Assert.Equal(cost.ToString(), GRoot.inst.Find("BoxPanel/Chest_11/moneyCount").text);
        GRoot.inst.Click("BoxPanel/Chest_11");
        Assert.Equal(0, BoxSystem.GetInstance().GetMissionBox());
        RevealAll();
        // Worked numbers: gold starts at 1000, the chest costs cost, and the reveal adds 200, so
        // gold ends at 1000 - cost + 200.
        Assert.Equal(1000 - cost + 200, items.GoldCount);

        GRoot.inst.Click("BoxPanel/Chest_09/Task_01_04");
        Assert.Equal(1, GRoot.inst.Find("BoxPanel/Chest_09").asCom.GetController("c1").selectedIndex);
        RevealAll();
        // The free chest's reveal adds another 100: 1000 - cost + 200 + 100 = 1000 - cost + 300.
        Assert.Equal(1000 - cost + 300, items.GoldCount);

        GRoot.inst.Click("BoxPanel/Chest_10/Task_02_03");
        // Before any diamonds are set, the diamond chest opens Gift2Panel, and its first gift
        // shows a price instead of opening the chest.
        Assert.Equal("现价：6元", GRoot.inst.Find("Gift2Panel/gifts/#0/font_xianjia").text);
        GRoot.inst.Click("Gift2Panel/btn_close");
        EngineLoop.Run(1);
        items.DiamondCount = 50;
        GRoot.inst.Click("BoxPanel/Chest_10/Task_02_03");
        // Worked numbers: 50 diamonds drop to 30, so the chest costs 20, and the reveal gives the
        // same 20 back, ending at 50.
        Assert.Equal(30, items.DiamondCount);
        RevealAll();
        Assert.Equal(50, items.DiamondCount);

        GRoot.inst.Click("BoxPanel/Chest_02/Chest_Title_01_02");
        GRoot.inst.Click("BoxPanel/Chest_02/Chest_Title_01_03");
        EngineLoop.Run(1);
        // With ShopPanel open from the first click, the 01_03 click leaves BoxPanel in place; once
        // the shop is closed, the same click removes it.
        Assert.NotNull(GameObject.Find("BoxPanel"));
        GRoot.inst.Click("ShopPanel/btn_close");
        GRoot.inst.Click("BoxPanel/Chest_02/Chest_Title_01_03");
        EngineLoop.Run(1);
        Assert.Null(GameObject.Find("BoxPanel"));

        // Opened again while the free chest cools down, the screen shows its countdown.
        BasePanelManager.CreatePanel<BoxPanel>("BoxPanel");
        EngineLoop.Run(1);
        // Reopened without running the cooldown, the free chest is on page 1 again.
        Assert.Equal(1, GRoot.inst.Find("BoxPanel/Chest_09").asCom.GetController("c1").selectedIndex);
        Assert.Empty(EngineLoop.Errors);
    }

    [Fact]
    public void ChestAndMapScreensShowTheCountsAsTheyOpen()
    {
        World.Reset();
        TeachSystem.GetInstance().BoxTeach();
        ItemSystem.GetInstance().GoldCount = 1000;
        ItemSystem.GetInstance().DiamondCount = 5;
        BasePanelManager.CreatePanel<BoxPanel>("BoxPanel");
        BasePanelManager.CreatePanel<MapPanel>("MapPanel");
        // No frame runs between CreatePanel and these checks, so both panels fill in the counts
        // while they are being created.
        Assert.Equal("1000", GRoot.inst.Find("BoxPanel/Chest_02/Chest_Title_01_02/currency_05").text);
        Assert.Equal("5", GRoot.inst.Find("BoxPanel/Chest_02/Chest_Title_01_02/currency_06").text);
        Assert.Equal("1000", GRoot.inst.Find("MapPanel/renzhe_up/gold").text);
        Assert.Equal("5", GRoot.inst.Find("MapPanel/renzhe_up/diamond").text);
    }

    [Fact]
    public void ChestTutorialWaitsForTheChestThenStepsOnAndIsDoneForGood()
    {
        World.Reset();
        BasePanelManager.CreatePanel<BoxPanel>("BoxPanel");
        // A single frame of FrameStep is enough for the tutorial panel to appear over the chest
        // screen.
        EngineLoop.Frame(EngineLoop.FrameStep);
        Assert.Equal("点击宝箱，开始倒计时", GRoot.inst.Find("TeachPanel/Jiaoxue_talk/font_talk").text);
        GRoot.inst.Click("TeachPanel");
        // A tap on the panel body does not start the chest countdown; only the tap on the hand
        // does.
        Assert.False(BoxSystem.GetInstance().GetOpeningBox());

        // The tap on the hand starts the countdown and shows step 7, which the same tap does not end.
        GRoot.inst.Click("TeachPanel/Jiaoxue_shou");
        Assert.True(BoxSystem.GetInstance().GetOpeningBox());
        Assert.Equal("倒计时结束后就能打开宝箱", GRoot.inst.Find("TeachPanel/Jiaoxue_talk/font_talk").text);
        // One frame runs before the next tap, since the tap that showed this line cannot also end
        // it.
        EngineLoop.Frame(EngineLoop.FrameStep);
        GRoot.inst.Click("TeachPanel");
        Assert.Equal(2, GRoot.inst.Find("TeachPanel").asCom.GetController("c1").selectedIndex);
        // Reaching page 2 already saves the tutorial as done, before the panel closes.
        Assert.True(TeachSystem.GetInstance().GetData().m_box);
        EngineLoop.Frame(EngineLoop.FrameStep);
        GRoot.inst.Click("TeachPanel");
        EngineLoop.Frame(EngineLoop.FrameStep);
        // The last tap needs one more frame before TeachPanel is gone.
        Assert.Null(GameObject.Find("TeachPanel"));

        BasePanelManager.CreatePanel<BoxPanel>("BoxPanel");
        EngineLoop.Frame(EngineLoop.FrameStep);
        // Reopening the chest screen after m_box is set brings no tutorial.
        Assert.Null(GameObject.Find("TeachPanel"));
        Assert.Empty(EngineLoop.Errors);
    }

    [Fact]
    public void RewardsAreGrantedOnePerTapAndAPurchaseShowsItsRoleThenItsItems()
    {
        World.Reset();
        ItemSystem items = ItemSystem.GetInstance();
        // The free chest's rewards are passed straight to a BoxPropPanel, without the chest
        // screen.
        BasePanelManager.CreatePanel<BoxPropPanel>("BoxPropPanel").SetProp(BoxSystem.GetInstance().OpenFreeBox(), BoxType.FREE);
        EngineLoop.Run(2);
        GRoot.inst.Click("BoxPropPanel/graph_touch");
        Assert.Equal(100, items.GoldCount);
        // Worked numbers: the first tap gives 100 gold while item 103 is still at 0, and only the
        // second tap brings it to 2, so each tap grants a single reward.
        Assert.Equal(0, items.GetItemData(103).m_haveNum);
        EngineLoop.Run(2);
        GRoot.inst.Click("BoxPropPanel/graph_touch");
        Assert.Equal(2, items.GetItemData(103).m_haveNum);
        RevealAll();

        // Gift 1133 holds a role and 1000 gold: the role is shown first, then the gold is shown and granted.
        BasePanelManager.CreatePanel<GetPropPanel>("GetPropPanel").SetId(1133);
        // The role is owned as soon as SetId(1133) runs, before any click, while the item panel
        // has not opened yet.
        Assert.Equal(1, RoleSystem.GetInstance().GetRoleData(701003).have);
        Assert.Null(GameObject.Find("FishPropPanel"));
        GRoot.inst.Click("ModelPropPanel/get");
        Assert.Equal("x1000", GRoot.inst.Find("FishPropPanel/list_prop/#0/font_num").text);
        // 1100 is the 100 gold from the free chest plus the gift's 1000.
        Assert.Equal(1100, items.GoldCount);
        GRoot.inst.Click("FishPropPanel/btn_close");
        // One frame after the item panel closes, GetPropPanel is gone as well.
        EngineLoop.Frame(EngineLoop.FrameStep);
        Assert.Null(GameObject.Find("GetPropPanel"));
        Assert.Empty(EngineLoop.Errors);
    }
}
