/*
 * Opens the panels that the fish farm's own buttons lead to, and checks what each shows, what it
 * pays and refuses, and that closing it gives the camera drag back. Farm prepares a returning
 * player: a fresh world, the build tutorial marked done, 1000 gold, 10 of item 103 and,
 * optionally, one owned fish, after which World.Farm opens the farm. DragMovesCamera probes
 * whether the farm's stage drag handlers are bound, which is false while a covering panel is open.
 * xUnit calls Dispose after each test, so every test here also asserts that EngineLoop.Errors is
 * empty.
 */
using System.Linq;
using FairyGUI;
using UnityEngine;
using Xunit;

/// <summary>The panels the fish farm opens, reached through the farm's own buttons.</summary>
public class FarmPanelTests : System.IDisposable
{
    /// <summary>Every flow here runs clean.</summary>
    public void Dispose() { Assert.Empty(EngineLoop.Errors); }

    /// <summary>
    /// Looked up on each use, so it finds the camera of whichever farm the current test built after
    /// World.Reset.
    /// </summary>
    private static GameObject Camera { get { return GameObject.Find("GameCamera"); } }

    /// <summary>A returning player: the build tutorial is done; gold and fish food in hand.</summary>
    private static void Farm(int fishOwned = 0)
    {
        World.Reset();
        Singleton<TeachSystem>.GetInstance().BuildTeach();
        Singleton<ItemSystem>.GetInstance().GoldCount = 1000;
        Singleton<ItemSystem>.GetInstance().PlusItem(103, 10);
        // fishOwned is a fish id; the default of 0 leaves every fish unowned.
        if (fishOwned > 0) Singleton<FishSystem>.GetInstance().GetFishData(fishOwned).m_have = true;
        World.Farm();
    }

    /// <summary>
    /// Whether a one-finger drag pans the camera (the farm's stage handlers are bound); the drag
    /// goes back where it started.
    /// </summary>
    private static bool DragMovesCamera()
    {
        // The camera position is recorded before the finger moves, so any change comes only from
        // this drag.
        Vector3 before = Camera.transform.localPosition;
        Stage.inst.TouchMove(new Vector2(300, 300));
        // The second move is 50 pixels up from the first touch point, enough to pan the camera
        // when the handlers are bound.
        Stage.inst.TouchMove(new Vector2(300, 250));
        bool moved = Camera.transform.localPosition != before;
        // The finger returns to its start point and lifts, so each call starts from a fresh touch
        // and a test can probe more than once.
        Stage.inst.TouchMove(new Vector2(300, 300));
        Stage.inst.TouchEnd();
        return moved;
    }

    [Fact]
    public void FishTankShowsOwnedFishWhoseFullBarBecomesABubbleOfItems()
    {
        Farm(901001);
        GRoot.inst.Click("FishMainPanel/yc_yangzhi");
        // With the tank open, a drag does not reach the farm camera.
        Assert.False(DragMovesCamera());
        // The fish is taken as the first child of the tank object, and its FishAction says which
        // fish it is.
        GameObject fish = GameObject.Find("yugang").transform.GetChild(0).gameObject;
        Assert.Equal(901001, fish.GetComponent<FishAction>().FishId);

        // A level-up stops the swimming fish at the front of the tank for its animation, then it
        // swims on.
        EngineLoop.Frame(EngineLoop.FrameStep);
        Vector3 at = fish.transform.localPosition;
        // Waits up to 5 seconds for the fish to start moving, so the level-up below interrupts it
        // mid-swim.
        World.RunUntil(() => fish.transform.localPosition != at, 5);
        fish.GetComponent<FishAction>().FishLevelUpAction();
        at = fish.transform.localPosition;
        // The level-up puts the fish at z = 160 as soon as it is called, without running a frame.
        Assert.Equal(160, at.z);
        EngineLoop.Run(1.4f);
        // After 1.4 seconds the fish has not moved from that point.
        Assert.Equal(at, fish.transform.localPosition);
        // Then, within 10 more seconds, it moves again.
        World.RunUntil(() => fish.transform.localPosition != at, 10);
        // The upgrade list holds one card per fish, named by its id, in this order; the unowned
        // 901002 is listed as well.
        Assert.Equal(new[] { "901001", "901002" }, ((GComponent)GRoot.inst.Find("NewFishUpPanel/con_up")).GetChildren().Select(c => c.name));

        // Output takes 0.01 h; the full bar turns into a bubble that hands out the fish's items.
        World.RunUntil(() => GRoot.inst.Find("NewFishUpPanel/con_price/#0") is ItemFishPropExt, 40);
        GRoot.inst.Click("NewFishUpPanel/con_price/#0");
        Assert.NotNull(GameObject.Find("FishPropPanel"));
        // 1010 is the 1000 gold from Farm plus 10 from the bubble.
        Assert.Equal(1010, Singleton<ItemSystem>.GetInstance().GoldCount);
        // After the tap, the slot goes back to showing the fish's price.
        Assert.IsType<ItemFishPriceExt>(GRoot.inst.Find("NewFishUpPanel/con_price/#0"));

        GRoot.inst.Click("NewFishUpPanel/con_up/901001/n16");
        Assert.Equal(2, Singleton<FishSystem>.GetInstance().GetFishData(901001).m_lv);
        // Worked numbers: the upgrade to level 2 takes 1010 - 910 = 100 gold.
        Assert.Equal(910, Singleton<ItemSystem>.GetInstance().GoldCount);
        GRoot.inst.Click("FishPropPanel/btn_close");
        GRoot.inst.Click("NewFishUpPanel/btn_close");
        // A tenth of a second after the tank closes, the tank object is gone.
        EngineLoop.Run(0.1f);
        Assert.Null(GameObject.Find("yugang"));
        Assert.True(DragMovesCamera());
    }

    [Fact]
    public void ShortOfFishFoodTheUpgradeUsesToolClipsOnceConfirmed()
    {
        Farm(901001);
        // Farm's 10 fish food go back to 0, so the upgrade needs tool clips instead.
        Singleton<ItemSystem>.GetInstance().PlusItem(103, -10);
        Singleton<ItemSystem>.GetInstance().PlusItem(GameDefine.TOOL_CLIP_ID, 3);
        GRoot.inst.Click("FishMainPanel/yc_yangzhi");
        GRoot.inst.Click("NewFishUpPanel/con_up/901001/n16");
        // The prompt shows 2 of the 3 clips owned.
        Assert.Equal("2/3", GRoot.inst.Find("ToolClipPanel/font_num").text);
        GRoot.inst.Click("ToolClipPanel/btn_ok");
        Assert.Equal(2, Singleton<FishSystem>.GetInstance().GetFishData(901001).m_lv);
        // Worked numbers: confirming spends 2 of the 3 clips, leaving 1, and still raises the fish
        // to level 2.
        Assert.Equal(1, Singleton<ItemSystem>.GetInstance().ToolClip);
    }

    [Theory]
    [InlineData(901002, 1, 1000, 10, "n16", "PromptPanel", "没有鱼")]
    [InlineData(901001, 3, 1000, 10, "n16", "PromptPanel", "满级了")]
    [InlineData(901001, 1, 50, 10, "n17", "PromptPanel", "货币不足")]
    [InlineData(901001, 1, 1000, 0, "n17", "GiftPanel", null)]
    public void UpgradeCardsRefuseWhatCannotBeDone(int fishId, int lv, int gold, int food, string button, string panel, string text)
    {
        // Every row owns 901001 but sets its level, gold and fish food itself; the first row
        // clicks 901002, which is not owned.
        Farm(901001);
        Singleton<FishSystem>.GetInstance().GetFishData(901001).m_lv = lv;
        Singleton<ItemSystem>.GetInstance().GoldCount = gold;
        // Fish food is written into the item data directly, replacing Farm's 10.
        Singleton<ItemSystem>.GetInstance().GetItemData(103).m_haveNum = food;
        GRoot.inst.Click("FishMainPanel/yc_yangzhi");
        // The card shows only the button its page allows.
        Assert.Throws<System.InvalidOperationException>(() => GRoot.inst.Click("NewFishUpPanel/con_up/" + fishId + "/" + (button == "n16" ? "n17" : "n16")));
        // n16 is expected for the unowned and the max-level rows, and n17 for the rows short of
        // gold or fish food.
        GRoot.inst.Click("NewFishUpPanel/con_up/" + fishId + "/" + button);
        Assert.NotNull(GameObject.Find(panel));
        // The short-of-fish-food row opens GiftPanel and checks no text, so its text is null.
        if (text != null) Assert.Contains(text, GRoot.inst.Dump());
        // In every row the fish keeps the level it was given.
        Assert.Equal(lv, Singleton<FishSystem>.GetInstance().GetFishData(901001).m_lv);
    }

    [Fact]
    public void DailyTasksListTheirStateAndAFinishedOneGivesItsRewardOnce()
    {
        // Farm is not used, so gold does not start at 1000; the 100 checked below is only the
        // task's reward.
        World.Reset();
        Singleton<TeachSystem>.GetInstance().BuildTeach();
        SwimTaskSystem tasks = Singleton<SwimTaskSystem>.GetInstance();
        tasks.RefreshSwimTask();
        // The first task is marked finished before the farm opens, so the badge is on page 1 as
        // the screen appears.
        tasks.GetAllTask()[0].type = SwimTaskType.Finish;
        World.Farm();
        Assert.Equal(1, ((GButton)GRoot.inst.Find("FishMainPanel/Task_Button_new2")).GetController("c1").selectedIndex);

        GRoot.inst.Click("FishMainPanel/Task_Button_new2");
        GComponent list = (GComponent)GRoot.inst.Find("NewFishMissionPanel/list_renwu");
        // Pages are read per row: 1 for the finished task and 0 for the two open ones.
        Assert.Equal(new[] { 1, 0, 0 }, list.GetChildren().Select(r => ((GComponent)r).GetController("c1").selectedIndex));
        Assert.Equal("完成1次游泳", GRoot.inst.Find("NewFishMissionPanel/list_renwu/#0/font_task").text);
        GRoot.inst.Click("NewFishMissionPanel/list_renwu/#0");
        // The second tap on the same row and the tap on the unfinished row pay nothing: gold stays
        // at the single 100.
        GRoot.inst.Click("NewFishMissionPanel/list_renwu/#0");
        GRoot.inst.Click("NewFishMissionPanel/list_renwu/#1");
        Assert.Equal(100, Singleton<ItemSystem>.GetInstance().GoldCount);
        // A claimed row moves to page 2, and its task becomes HaveGet.
        Assert.Equal(2, ((GComponent)list.GetChildAt(0)).GetController("c1").selectedIndex);
        Assert.Equal(SwimTaskType.HaveGet, tasks.GetAllTask()[0].type);

        // The badge follows TaskAreFinish when the panel closes.
        tasks.GetAllTask().ForEach(t => t.type = SwimTaskType.HaveGet);
        // The claim opened the item panel above the task list, so that panel is closed first.
        GRoot.inst.Click("FishPropPanel/btn_close");
        GRoot.inst.Click("NewFishMissionPanel/btn_close");
        Assert.Equal(0, ((GButton)GRoot.inst.Find("FishMainPanel/Task_Button_new2")).GetController("c1").selectedIndex);
        Assert.True(DragMovesCamera());
    }

    [Fact]
    public void AdGiftButtonPaysEachGiftOnceAfterAVideo()
    {
        // No fish is owned; the test only needs the farm screen and its starting gold.
        Farm();
        Assert.Equal(UIPackage.GetItemURL("Cover", "free_zuan"), ((GLoader)GRoot.inst.Find("FishMainPanel/free_zuan/loader_icon")).url);
        GRoot.inst.Click("FishMainPanel/free_zuan");
        // With no video available, the button shows a prompt and pays no diamonds.
        Assert.Contains("暂时没有视频可看啦", GRoot.inst.Dump());
        Assert.Equal(0, Singleton<ItemSystem>.GetInstance().DiamondCount);

        // Sdk.RewardedVideo.Available lets the button play a video before paying.
        Sdk.RewardedVideo.Available = true;
        GRoot.inst.Click("FishMainPanel/free_zuan");
        Assert.NotNull(GameObject.Find("FishPropPanel"));
        // The first gift is 20 diamonds, shown in the item panel.
        Assert.Equal(20, Singleton<ItemSystem>.GetInstance().DiamondCount);
        GRoot.inst.Click("FishMainPanel/free_zuan");
        // The second gift is gold: 1000 + 200 = 1200.
        Assert.Equal(1200, Singleton<ItemSystem>.GetInstance().GoldCount);
        // Once both gifts are paid, the button is hidden.
        Assert.False(GRoot.inst.Find("FishMainPanel/free_zuan").visible);
    }

    [Fact]
    public void ActivityCentreOpensClearsTheRedDotAndClosesWithItsAnimation()
    {
        Farm();
        GButton recharge = (GButton)GRoot.inst.Find("FishMainPanel/btn_recharge");
        // The activity button starts on page 1 on a fresh farm.
        Assert.Equal(1, recharge.GetController("c1").selectedIndex);
        GRoot.inst.Click("FishMainPanel/btn_recharge");
        // Half a second passes so the panel has finished opening before its close button is
        // pressed.
        EngineLoop.Run(0.5f);
        GRoot.inst.Click("HuoDongPanel/buttonclose");
        // Right after the close button, the panel is still there; after another 0.5 seconds it is
        // gone.
        Assert.NotNull(GameObject.Find("HuoDongPanel"));
        EngineLoop.Run(0.5f);
        Assert.Null(GameObject.Find("HuoDongPanel"));
        // The button's page is 0 after the panel closes.
        Assert.Equal(0, recharge.GetController("c1").selectedIndex);
        Assert.True(DragMovesCamera());
    }

    [Fact]
    public void OfflineTheActivityCentreButtonShowsTheNetworkPrompt()
    {
        Farm();
        // The reachability is set after the farm has opened, so only the button's own check sees
        // it.
        Application.internetReachability = NetworkReachability.NotReachable;
        GRoot.inst.Click("FishMainPanel/btn_recharge");
        Assert.Contains("您的网络状况不佳", GRoot.inst.Dump());
        Assert.Null(GameObject.Find("HuoDongPanel"));
        // The prompt covers the farm, so the drag is blocked until the prompt is closed.
        Assert.False(DragMovesCamera());
        GRoot.inst.Click("PromptPanel/btn_close");
        Assert.True(DragMovesCamera());
    }

    [Fact]
    public void ShopSettingsRolesAndBoatsOpenAndCloseGivingBackTheDrag()
    {
        Farm();
        GRoot.inst.Click("FishMainPanel/Main_19");
        // SetPanel, opened from Main_19, blocks the drag as well.
        Assert.False(DragMovesCamera());
        GRoot.inst.Click("SetPanel/btn_close");
        Assert.True(DragMovesCamera());
        // Each entry is a farm button and the panel it opens, joined by '/', and Split separates
        // them.
        foreach (string button in new[] { "Main_09/ShopPanel", "yc_button_02/PeoplePanel" })
        {
            string[] p = button.Split('/');
            GRoot.inst.Click("FishMainPanel/" + p[0]);
            Assert.NotNull(GameObject.Find(p[1]));
            GRoot.inst.Click(p[1] + "/btn_close");
            // Each panel needs one frame after its close button before it is gone.
            EngineLoop.Frame(EngineLoop.FrameStep);
            Assert.Null(GameObject.Find(p[1]));
        }
        Assert.True(DragMovesCamera());

        // The boat screen brings the cannon tutorial the first time only.
        GRoot.inst.Click("FishMainPanel/yc_button_01");
        // One unit of engine time lets the boat screen open its tutorial before that tutorial is
        // tapped.
        EngineLoop.Run(1);
        GRoot.inst.Click("MotorTeachPanel");
        // One tap on MotorTeachPanel saves m_motor.
        Assert.True(Singleton<TeachSystem>.GetInstance().GetData().m_motor);
        GRoot.inst.Click("MotorUpPanel/btn_close");
        GRoot.inst.Click("FishMainPanel/yc_button_01");
        // The second time the boat screen opens, the tutorial panel is still absent one frame
        // later.
        EngineLoop.Frame(EngineLoop.FrameStep);
        Assert.Null(GameObject.Find("MotorTeachPanel"));
    }

    [Fact]
    public void BuildTutorialStepsThroughItsLinesThenStartsALevel()
    {
        // On a fresh world no tutorial is done, so the farm opens with BuildTeachPanel.
        World.Reset();
        World.Farm();
        // The first tap moves to the next line, and the second ends the tutorial.
        GRoot.inst.Click("BuildTeachPanel");
        Assert.Equal("去闯关赢取锤子吧", GRoot.inst.Find("BuildTeachPanel/Jiaoxue_talk/font_talk").text);
        GRoot.inst.Click("BuildTeachPanel");
        Assert.True(Singleton<TeachSystem>.GetInstance().GetData().m_build);
        // The count of 8 matches what the plain start button leaves in
        // StartSpendsAHeartAndLoadsTheLevel, so ending this tutorial starts a level the same way.
        Assert.Equal(8, Singleton<PlayerInfoSystem>.GetInstance().HeartNum);
        World.RunUntil(() => EngineLoop.CurrentScene == "Game", 2);
    }

    [Fact]
    public void PathTutorialOpensOnceThePathIsBuiltAndOnlyUntilDone()
    {
        World.Reset();
        Singleton<TeachSystem>.GetInstance().BuildTeach();
        // Pool 1's pathLv is set to 0 before the farm opens; with it, the path tutorial appears on
        // entry.
        Singleton<PoolLevelUpSystem>.GetInstance().GetPoolData(1).pathLv = 0;
        World.Farm();
        Assert.Contains("快请游客来参观", GRoot.inst.Find("PathTeachPanel/Jiaoxue_talk/font_talk").text);
        GRoot.inst.Click("PathTeachPanel");
        EngineLoop.Frame(EngineLoop.FrameStep);
        Assert.Null(GameObject.Find("PathTeachPanel"));
        // SetVisitBtn is called again directly; with m_path saved, it does not reopen the
        // tutorial.
        GameObject.Find("FishMainPanel").GetComponent<FishMainPanel>().SetVisitBtn();
        Assert.Null(GameObject.Find("PathTeachPanel"));
        Assert.True(Singleton<TeachSystem>.GetInstance().GetData().m_path);
    }

    [Fact]
    public void FirstPassTutorialTypesItsLinesBuildsThroughItsStepAndStartsALevel()
    {
        World.Reset();
        Singleton<TeachSystem>.GetInstance().BuildTeach();
        // One hammer and 1000 gold are set so the tutorial's build step can be paid for.
        Singleton<PlayerInfoSystem>.GetInstance().HammerNum = 1;
        Singleton<ItemSystem>.GetInstance().GoldCount = 1000;
        World.Farm();
        GObject talk = GRoot.inst.Find("Level1PassTeachPanel/Jiaoxue_talk/font_talk");
        Assert.Equal("恭喜通过第一关！", talk.text);
        GRoot.inst.Click("Level1PassTeachPanel");
        // Right after the tap, the next line is not complete yet; 0.5 seconds later it is, because
        // lines are typed out over time.
        Assert.NotEqual("用锤子升级鱼场的建筑吧", talk.text);
        EngineLoop.Run(0.5f);
        Assert.Equal("用锤子升级鱼场的建筑吧", talk.text);
        GRoot.inst.Click("Level1PassTeachPanel");
        Assert.True(Singleton<TeachSystem>.GetInstance().GetData().m_levelOne);
        // The tutorial's build step spends the single hammer.
        Assert.Equal(0, Singleton<PlayerInfoSystem>.GetInstance().HammerNum);
        World.RunUntil(() => EngineLoop.CurrentScene == "Game", 2);
    }

    [Fact]
    public void ThirdPassTutorialOpensAndClosesTheTankAndTheTasksThenStartsALevel()
    {
        World.Reset();
        TeachSystem teach = Singleton<TeachSystem>.GetInstance();
        teach.BuildTeach();
        // The first- and second-pass tutorials are marked done, so the farm opens with the third.
        teach.LevelOneTeach();
        teach.LevelTwoTeach();
        Singleton<PlayerInfoSystem>.GetInstance().HammerNum = 1;
        Singleton<FishSystem>.GetInstance().GetFishData(901001).m_have = true;
        World.Farm();
        var open = new System.Collections.Generic.List<string>();
        // Each of the ten rounds waits 0.5 seconds, taps the tutorial, runs one frame, and records
        // which of the two panels is open.
        for (int step = 0; step < 10; step++)
        {
            EngineLoop.Run(0.5f);
            GRoot.inst.Click("Level3PassTeachPanel");
            EngineLoop.Frame(EngineLoop.FrameStep);
            // An open tank is recorded as "fish" and an open task list as "task"; an empty string
            // means neither.
            open.Add((GameObject.Find("NewFishUpPanel") ? "fish" : "") + (GameObject.Find("NewFishMissionPanel") ? "task" : ""));
        }
        // The tank is open after taps 2 and 3, and the task list after taps 6 and 7; the other
        // taps show neither.
        Assert.Equal(new[] { "", "fish", "fish", "", "", "task", "task", "", "", "" }, open);
        Assert.True(teach.GetData().m_levelThree);
        World.RunUntil(() => EngineLoop.CurrentScene == "Game", 2);
    }

    [Fact]
    public void HintShowsAfter14SecondsOnEveryThirdEntryAfterTheThirdTutorial()
    {
        World.Reset();
        Singleton<TeachSystem>.GetInstance().BuildTeach();
        Singleton<TeachSystem>.GetInstance().LevelThreeTeach();
        // EnterFishNum is set to 2 before World.Farm, so this entry is one on which the hint's
        // timer runs.
        Singleton<PanelManager>.GetInstance().EnterFishNum = 2;
        World.Farm();
        // The hint is read from FishMainPanel's c2 controller: page 1 is shown and page 0 is
        // hidden.
        Controller c2 = ((GComponent)GRoot.inst.Find("FishMainPanel")).GetController("c2");
        EngineLoop.Run(12);
        // After 12 seconds the hint is still hidden.
        Assert.Equal(0, c2.selectedIndex);
        // It shows within the next 2 seconds, that is, by 14 seconds.
        World.RunUntil(() => c2.selectedIndex == 1, 2);
        // It hides again within 11 more seconds.
        World.RunUntil(() => c2.selectedIndex == 0, 11);
    }
}
