/*
 * Builds the fish farm through the Pool scene and checks its main screen, pool builds, level
 * starts, visitors, pool fish and camera. Each test calls World.Reset, sets the save state it
 * needs, and only then calls World.Farm, because the screen reads that state as it opens. Taught
 * marks every farm tutorial done; Built starts and finishes a pool's first build steps with engine
 * time run in between; Text, Icon and Page read a FairyGUI object found by path. Most tests end by
 * asserting that EngineLoop.Errors stayed empty.
 */
using FairyGUI;
using UnityEngine;
using Xunit;

/// <summary>The fish farm as the Pool scene builds it: the screen, builds, levels, visits, pool fish, camera.</summary>
public class FarmTests
{
    /// <summary>Every farm tutorial done, so the farm opens without them.</summary>
    private static void Taught()
    {
        TeachData teach = Singleton<TeachSystem>.GetInstance().GetData();
        // The chained assignment sets all five tutorial flags to true.
        teach.m_build = teach.m_levelOne = teach.m_levelTwo = teach.m_levelThree = teach.m_path = true;
    }

    /// <summary>The first steps of a pool, built and finished.</summary>
    private static void Built(int pool, int steps)
    {
        PoolLevelUpSystem pools = Singleton<PoolLevelUpSystem>.GetInstance();
        // Steps are picked by pool_id and by up_num <= steps, in table order; Built(1, 5), for
        // example, runs pool 1's steps 1 to 5.
        foreach (PoolInfo info in ReadXml.Instance.m_poolInfo.FindAll(i => i.pool_id == pool && i.up_num <= steps))
        {
            pools.LevelUpPool(info);
            // Engine time runs one unit past each build_time before BuildIsLevelUpFinish marks the
            // build finished.
            EngineLoop.Run(info.build_time + 1);
            pools.BuildIsLevelUpFinish();
        }
    }

    private static string Text(string path)
    {
        // Find's result is used directly, so a missing path throws here instead of returning null.
        return GRoot.inst.Find(path).text;
    }

    private static string Icon(string path)
    {
        return ((GLoader)GRoot.inst.Find(path)).url;
    }

    private static int Page(string path)
    {
        // The path must lead to a component that has a c1 controller.
        return GRoot.inst.Find(path).asCom.GetController("c1").selectedIndex;
    }

    [Fact]
    public void FarmScreenShowsThePlayerAndTheScoreFinishedBuildsAdd()
    {
        World.Reset();
        Taught();
        PlayerInfoSystem player = Singleton<PlayerInfoSystem>.GetInstance();
        // Pool 1's first step is built and finished before the player leaves.
        Built(1, 1);
        player.HammerNum = 2;
        // The heart timer is reset before the count is set, so the refill below starts from this
        // moment.
        player.ResetHeartTime();
        player.HeartNum = 6;
        // A build finishes and two hearts refill while the player is away.
        Singleton<PoolLevelUpSystem>.GetInstance().LevelUpPool(ReadXml.Instance.m_poolInfo[1]);
        // Two heart periods pass before the farm opens.
        EngineLoop.Run(2 * GameDefine.HEART_TIME);
        World.Farm();

        Assert.Equal("+1", Text("PlusTimePanel/font_num"));
        // The score shows 1 while PlusTimePanel is open and 2 once it is closed, so the finished
        // build is counted on close.
        Assert.Equal("1", Text("FishMainPanel/Main_Title_05"));
        GRoot.inst.Click("PlusTimePanel/btn_close");
        Assert.Equal("2", Text("FishMainPanel/Main_Title_05"));
        Assert.True(GRoot.inst.Find("FishMainPanel/eff").displayObject is GoWrapper);
        Assert.Equal("1", Text("FishMainPanel/yc_button_00/Title_01"));
        Assert.Equal("2", Text("FishMainPanel/yc_chuizi/font_01"));
        Assert.NotNull(Icon("FishMainPanel/zzq_01"));
        // Worked numbers: 6 hearts plus 2 refilled during the two periods make 8.
        Assert.Equal("8", Text("FishMainPanel/yc_heart/font_heartNum"));
        // The countdown is mm:ss, starting with 00 or 01.
        Assert.Matches(@"^0[01]:\d\d$", Text("FishMainPanel/yc_heart/font_01"));
        // One more heart period brings the count to 9, and the countdown is replaced by text.
        EngineLoop.Run(GameDefine.HEART_TIME);
        Assert.Equal("9", Text("FishMainPanel/yc_heart/font_heartNum"));
        Assert.Equal("已满", Text("FishMainPanel/yc_heart/font_01"));
        Assert.Empty(EngineLoop.Errors);
    }

    [Fact]
    public void BuildSpendsHammersAndGoldThenRestoresTheBuilding()
    {
        World.Reset();
        Taught();
        Singleton<PlayerInfoSystem>.GetInstance().HammerNum = 1;
        Singleton<ItemSystem>.GetInstance().GoldCount = 150;
        World.Farm();
        // With one hammer and 150 gold the badge shows 1/1 and sits on page 1.
        Assert.Equal("1/1", Text("FishMainPanel/con_levelUp/#0/Title_01"));
        Assert.Equal(1, Page("FishMainPanel/con_levelUp/#0"));

        GRoot.inst.Click("FishMainPanel/con_levelUp/#0/yc_newbutton_04");
        Assert.Equal(0, Singleton<PlayerInfoSystem>.GetInstance().HammerNum);
        // Worked numbers: the build takes the single hammer and 150 - 50 = 100 gold.
        Assert.Equal(50, Singleton<ItemSystem>.GetInstance().GoldCount);
        Assert.NotNull(GameObject.Find("Hero_hammer"));
        // The badge leaves the list as soon as the build starts, and a clock takes its place.
        Assert.Null(GRoot.inst.Find("FishMainPanel/con_levelUp/#0"));
        // The clock starts at 00:11, an 11-second build.
        Assert.Equal("00:11", Text("FishMainPanel/con_Buildclock/#0/font_time"));
        Renderer building = GameObject.Find("House/pool1_pool").GetComponent<Renderer>();
        // During the build, the building's material is tinted gray, compared here by its red
        // channel.
        Assert.Equal(Color.gray.r, building.material.color.r);
        // The hammer goes from one idle clip to the next until the build is done.
        Animation hammer = GameObject.Find("Hero_hammer").GetComponentInChildren<Animation>();
        // After 10 of the 11 seconds the hammer's animation is still playing.
        EngineLoop.Run(10);
        Assert.True(hammer.isPlaying);

        // Within 12 more seconds the hammer is gone, the building turns white, and a dayan child
        // appears under it.
        World.RunUntil(() => GameObject.Find("Hero_hammer") == null, 12);
        Assert.Equal(Color.white.r, building.material.color.r);
        Assert.NotNull(GameObject.Find("House/pool1_pool/dayan"));
        Assert.Null(GRoot.inst.Find("FishMainPanel/con_Buildclock/#0"));
        // Closing PlusTimePanel counts the build: the score becomes 1 and the next step's badge
        // shows 0/1.
        GRoot.inst.Click("PlusTimePanel/btn_close");
        Assert.Equal("1", Text("FishMainPanel/Main_Title_05"));
        Assert.Equal("0/1", Text("FishMainPanel/con_levelUp/#0/Title_01"));
        Assert.Empty(EngineLoop.Errors);
    }

    [Fact]
    public void BuildsGoingOnInTwoPoolsFinishEachOnItsOwnHouse()
    {
        World.Reset();
        Taught();
        foreach (int pool in new[] { 1, 2 })
            Singleton<PoolLevelUpSystem>.GetInstance().LevelUpPool(ReadXml.Instance.m_poolInfo.Find(i => i.pool_id == pool && i.up_num == 1));
        World.Farm();
        // Both builds end within the same 12 seconds, each adding dayan under its own house.
        World.RunUntil(() => GameObject.Find("Hero_hammer") == null, 12);
        Assert.NotNull(GameObject.Find("House/pool1_pool/dayan"));
        Assert.NotNull(GameObject.Find("House2/pool2_pool/dayan"));
        Assert.Empty(EngineLoop.Errors);
    }

    [Fact]
    public void BuildShortOfGoldOffersTheGoldGift()
    {
        World.Reset();
        Taught();
        // Gold is never set, so it stays at the fresh world's amount, and the badge opens on page
        // 0.
        Singleton<PlayerInfoSystem>.GetInstance().HammerNum = 1;
        World.Farm();
        Assert.Equal(0, Page("FishMainPanel/con_levelUp/#0"));
        foreach (string build in new[] { "yc_newbutton_04", "yc_cover_button_01" })
            Assert.Throws<System.InvalidOperationException>(() => GRoot.inst.Click("FishMainPanel/con_levelUp/#0/" + build));
        Assert.Equal(1, Singleton<PlayerInfoSystem>.GetInstance().HammerNum);
        GRoot.inst.Click("FishMainPanel/con_levelUp/#0/yc_newbutton_03");
        // The badge's gold button brings up the gold gift within 3 seconds.
        World.RunUntil(() => GameObject.Find("Gift2Panel") != null, 3);
    }

    [Fact]
    public void BuildIsRefusedWhenTheGoldWasSpentAfterTheBadgeShowed()
    {
        World.Reset();
        TeachData teach = Singleton<TeachSystem>.GetInstance().GetData();
        // The third-pass tutorial is left undone on purpose.
        teach.m_build = teach.m_levelOne = teach.m_levelTwo = true;
        Singleton<PlayerInfoSystem>.GetInstance().HammerNum = 1;
        Singleton<ItemSystem>.GetInstance().GoldCount = 150;
        World.Farm();
        // The badge reached page 1 with 150 gold at the time the farm opened.
        Assert.Equal(1, Page("FishMainPanel/con_levelUp/#0"));
        // Before the third tutorial the badge does not follow the gold.
        Singleton<ItemSystem>.GetInstance().GoldCount = 50;
        // The build button is still clickable with only 50 gold.
        GRoot.inst.Click("FishMainPanel/con_levelUp/#0/yc_cover_button_01");
        Assert.Equal(50, Singleton<ItemSystem>.GetInstance().GoldCount);
        Assert.Equal(1, Singleton<PlayerInfoSystem>.GetInstance().HammerNum);
        // The build is refused: gold and hammer are unchanged, and no hammer appears.
        Assert.Null(GameObject.Find("Hero_hammer"));
    }

    [Fact]
    public void LockedPoolsAndStepsShowTheTierTheyNeed()
    {
        World.Reset();
        Taught();
        // Pool 1's steps 1 to 6 are built, so the next step is the one gated by tier.
        Built(1, 6);
        World.Farm();
        // The lock prompts show the unlock icons for the other pools, 01 and 02, in list order.
        Assert.Equal(UIPackage.GetItemURL("Cover", "yc_tb_jiesuo_01"), Icon("FishMainPanel/con_lockPrompt/#0/zzq_01"));
        Assert.Equal(UIPackage.GetItemURL("Cover", "yc_tb_jiesuo_02"), Icon("FishMainPanel/con_lockPrompt/#1/zzq_01"));
        // Pool one's last step waits for the silver tier.
        Assert.Equal(UIPackage.GetItemURL("Cover", "yc_tb_jiesuo_03"), Icon("FishMainPanel/con_levelUp/#0/zzq_01"));
        Singleton<PlayerInfoSystem>.GetInstance().UnlockDan(DanType.BY);
        Singleton<PlayerInfoSystem>.GetInstance().HammerNum = 1;
        // Without running a frame, unlocking DanType.BY and adding a hammer turns the first entry
        // into a level-up badge.
        Assert.IsType<ItemLevelUpExt>(GRoot.inst.Find("FishMainPanel/con_levelUp/#0"));
    }

    [Theory]
    [InlineData(1)]
    [InlineData(3)] // the last level of the table
    public void StartSpendsAHeartAndLoadsTheLevel(int level)
    {
        World.Reset();
        // levelNum is saved before the farm opens, so the start button loads that level.
        SystemTools.SystemTools.Save("PlayerData", new PlayerData { levelNum = level });
        Taught();
        Built(1, 1);
        World.Farm();
        GRoot.inst.Click("FishMainPanel/yc_button_00");
        // Starting takes one heart, leaving 8.
        Assert.Equal(8, Singleton<PlayerInfoSystem>.GetInstance().HeartNum);
        World.RunUntil(() => EngineLoop.CurrentScene == "Game", 2);
        // The level that loads is the one saved in levelNum.
        Assert.Equal(level.ToString(), Global.Instance.currentLevelId);
        Assert.Empty(EngineLoop.Errors);
    }

    [Fact]
    public void StartWithoutHeartsOffersTheHeartGift()
    {
        World.Reset();
        Taught();
        Singleton<PlayerInfoSystem>.GetInstance().ResetHeartTime();
        // The heart timer is reset first, so no refill happens before the button is tapped.
        Singleton<PlayerInfoSystem>.GetInstance().HeartNum = 0;
        World.Farm();
        GRoot.inst.Click("FishMainPanel/yc_button_00");
        Assert.NotNull(GameObject.Find("NewGiftRRPanel"));
        // With no hearts, the heart gift opens and the count stays at 0.
        Assert.Equal(0, Singleton<PlayerInfoSystem>.GetInstance().HeartNum);
    }

    [Fact]
    public void StartIsBlockedUntilTheLevelHasItsBuildings()
    {
        World.Reset();
        Taught();
        // Level 2 is saved, but none of pool 1's steps are built.
        SystemTools.SystemTools.Save("PlayerData", new PlayerData { levelNum = 2 });
        World.Farm();
        // The main screen switches its c1 controller to page 2 instead of offering a start.
        Assert.Equal(2, Page("FishMainPanel"));
        Assert.Equal("还差(1)个建筑", Text("FishMainPanel/yc_newbutton_06/text"));
    }

    [Theory]
    [InlineData(false, "Gift2Panel")]
    [InlineData(true, "PLPanel")]
    public void BackFromALevelOffersAGiftOrTheRating(bool win, string panel)
    {
        World.Reset();
        Taught();
        World.Farm();
        GRoot.inst.Click("FishMainPanel/yc_button_00");
        // The level is started with the same button the start test uses.
        World.RunUntil(() => EngineLoop.CurrentScene == "Game", 2);
        // LevelRunner.Finish ends the level as won or lost.
        LevelRunner.Finish(win);
        // Back on the farm, a lost level opens the gift and a won level opens the rating, within 5
        // seconds.
        World.RunUntil(() => GameObject.Find(panel) != null, 5);
        Assert.Equal("Pool", EngineLoop.CurrentScene);
        Assert.Empty(EngineLoop.Errors);
    }

    [Fact]
    public void LeavingTheFarmLoadsTheMainSceneBehindTheLoadingScreen()
    {
        World.Reset();
        Taught();
        World.Farm();
        GRoot.inst.Click("FishMainPanel/btn_left");
        // Leaving shows NewPoolPanel with the prompt icon from Z_VS.
        Assert.Equal(UIPackage.GetItemURL("Z_VS", "yc_prompt_0"), Icon("NewPoolPanel/zzq_prompt"));
        World.RunUntil(() => EngineLoop.CurrentScene == "Main", 2);
        // After the Main scene loads, PanelManager records that the player came back from the
        // farm.
        Assert.True(Singleton<PanelManager>.GetInstance().BackFromPool);
    }

    [Fact]
    public void VisitSendsVisitorsWhoseOwnedRolesDropDiamonds()
    {
        World.Reset();
        Taught();
        Built(1, 5);
        // Pool 1 is built to step 5 and pool 2 to step 1 before the visit.
        Built(2, 1);
        foreach (int role in ReadXml.Instance.m_Role.Keys)
            Singleton<RoleSystem>.GetInstance().AddRole(role);
        PlayerInfoSystem player = Singleton<PlayerInfoSystem>.GetInstance();
        // Worked numbers: the last visit is set to 6 * 3600 - 3 seconds ago, 3 seconds short of
        // six hours, so the button still waits on page 1.
        player.VisitTime = GameTimeSystem.GetInstance().GetTime() - 6 * 3600 + 3;
        World.Farm();
        Assert.Equal(1, Page("FishMainPanel/yc_canguan"));
        GRoot.inst.Click("FishMainPanel/yc_canguan");
        // While it waits, the button only shows a prompt.
        Assert.NotNull(GameObject.Find("PromptPanel"));

        EngineLoop.Run(4);
        // After 4 seconds, which is more than the 3 missing, the button is on page 0 and sends
        // visitors.
        Assert.Equal(0, Page("FishMainPanel/yc_canguan"));
        GRoot.inst.Click("FishMainPanel/yc_canguan");
        Assert.NotNull(GameObject.Find("House/hero_04_1(Clone)").GetComponent<RolePoolAction>());
        Assert.True(GRoot.inst.Find("FishMainPanel/con_role").visible);
        // Waits up to 40 seconds for the first diamond dropped by a visitor.
        World.RunUntil(() => player.GetAllDiamond().Count > 0, 40);
        GRoot.inst.Click("FishMainPanel/con_visitRoleProp/#0");
        Assert.Equal(1, Singleton<ItemSystem>.GetInstance().DiamondCount);
        // The list of diamonds on screen matches the saved diamonds after the tap.
        Assert.Equal(player.GetAllDiamond().Count, GRoot.inst.Find("FishMainPanel/con_visitRoleProp").asCom.numChildren);
        GRoot.inst.Click("FishMainPanel/con_role");
        // Tapping a visitor's role opens the role gift.
        Assert.NotNull(GameObject.Find("NewGiftRRPanel"));
        // The visitors leave at the end of their walk, and nothing moves them after that.
        var log = new System.Collections.Generic.List<string>();
        // Log lines are captured while the visitors walk, and the console logger is put back
        // before any assertion can throw.
        Debug.logger = log.Add;
        EngineLoop.Run(60);
        Debug.logger = System.Console.WriteLine;
        // No log line reports a killed tween.
        Assert.DoesNotContain(log, line => line.Contains("killed a tween"));
        Assert.False(GRoot.inst.Find("FishMainPanel/con_role").visible);
        Assert.Null(GameObject.Find("House/hero_04_1(Clone)"));
        // Both houses' visitors are gone after 60 seconds.
        Assert.Null(GameObject.Find("House2/collect_101/hero_04_1(Clone)"));
        Assert.Empty(EngineLoop.Errors);
    }

    [Fact]
    public void ATappedDiamondLeavesTheOtherSavedAtTheSamePoint()
    {
        World.Reset();
        Taught();
        PlayerInfoSystem player = Singleton<PlayerInfoSystem>.GetInstance();
        player.AddDiamond(new Vector3(-95, 0, 3));
        // Both diamonds are saved at the same point.
        player.AddDiamond(new Vector3(-95, 0, 3));
        World.Farm();
        GRoot.inst.Click("FishMainPanel/con_visitRoleProp/#0");
        // The tap removes one of them; the other stays saved.
        Assert.Single(player.GetAllDiamond());
    }

    [Fact]
    public void PoolFishSwimAndDropWhatTheyProduce()
    {
        World.Reset();
        Taught();
        // Pool 1 is built so the pool exists for the fish.
        Built(1, 1);
        Singleton<FishSystem>.GetInstance().GetFishData(901001).m_have = true;
        World.Farm();
        Assert.NotNull(GameObject.Find("House/pool/901001(Clone)").GetComponent<FishPoolAction>());
        // An owned fish gets its own production clock on the main screen.
        Assert.NotNull(GRoot.inst.Find("FishMainPanel/con_clock/#0"));

        // On a leg toward -x the fish is turned by the angle of its way, in degrees.
        Transform fish = GameObject.Find("House/pool/901001(Clone)").transform;
        Vector3 last = fish.localPosition;
        // The check runs on every step and compares the fish's position with its position on the
        // step before.
        World.RunUntil(() =>
        {
            Vector3 way = fish.localPosition - last;
            last = fish.localPosition;
            // Steps that do not move at least 0.01 toward -x are skipped, so Atan is taken only
            // over a nonzero negative x.
            if (way.x > -0.01f) return false;
            float yaw = fish.localRotation.eulerAngles.y;
            // The yaw is mapped into (-180, 180]: a step of (-1, 0, 1) gives atan(-1) = -45
            // degrees, and a yaw read as 315 becomes -45.
            Assert.Equal(Mathf.Atan(way.z / way.x) * Mathf.Rad2Deg, yaw > 180 ? yaw - 360 : yaw, 0);
            return true;
        }, 30);

        // Waits up to 40 seconds for the fish's first output on the main screen.
        World.RunUntil(() => GRoot.inst.Find("FishMainPanel/con_fishProp/#0") != null, 40);
        int gold = Singleton<ItemSystem>.GetInstance().GoldCount;
        GRoot.inst.Click("FishMainPanel/con_fishProp/#0");
        Assert.Equal(gold + GameDefine.FISH_OUTPUT_NUM, Singleton<ItemSystem>.GetInstance().GoldCount);
        // A tap pays FISH_OUTPUT_NUM gold and sets the fish's progress back to 0.
        Assert.Equal(0, Singleton<FishSystem>.GetInstance().GetPregess(901001));
        Assert.Empty(EngineLoop.Errors);
    }

    [Fact]
    public void AFullCycleIsShownOnceAndPaidOnceByTheTankOrThePool()
    {
        World.Reset();
        Taught();
        Built(1, 1);
        Singleton<FishSystem>.GetInstance().GetFishData(901001).m_have = true;
        World.Farm();
        GRoot.inst.Click("FishMainPanel/yc_yangzhi");
        World.RunUntil(() => GRoot.inst.Find("NewFishUpPanel/con_price/#0") is ItemFishPropExt, 40);
        // Two more units of engine time pass, and the pool still shows nothing, so a full cycle is
        // shown by the tank alone.
        EngineLoop.Run(2);
        Assert.Null(GRoot.inst.Find("FishMainPanel/con_fishProp/#0"));
        GRoot.inst.Click("NewFishUpPanel/con_price/#0");
        // Gold was never set, so after the tap it equals a single FISH_OUTPUT_NUM.
        Assert.Equal(GameDefine.FISH_OUTPUT_NUM, Singleton<ItemSystem>.GetInstance().GoldCount);
        GRoot.inst.Click("FishPropPanel/btn_close");
        GRoot.inst.Click("NewFishUpPanel/btn_close");
        // Three cycles pass untapped: one batch of the fish's two items waits.
        EngineLoop.Run(3 * 36);
        // The pool's list holds two entries, not six, so untapped cycles do not pile up.
        Assert.Equal(2, GRoot.inst.Find("FishMainPanel/con_fishProp").asCom.numChildren);
    }

    [Fact]
    public void DragPansAndPinchZoomsTheCameraWithinItsBounds()
    {
        World.Reset();
        Taught();
        Singleton<PlayerInfoSystem>.GetInstance().HammerNum = 1;
        World.Farm();
        Transform camera = GameObject.Find("GameCamera").transform;
        // The badge's x is recorded so the test can tell that it moves with the camera.
        GObject badge = GRoot.inst.Find("FishMainPanel/con_levelUp/#0");
        float badgeX = badge.x;
        Stage.inst.TouchMove(new Vector2(100, 100));
        Stage.inst.TouchMove(new Vector2(200, 50));
        // A drag from (100, 100) to (200, 50) puts the camera at x = -93 and z = -11, checked to 3
        // decimals.
        Assert.Equal(-93f, camera.localPosition.x, 3);
        Assert.Equal(-11f, camera.localPosition.z, 3);
        Assert.NotEqual(badgeX, badge.x);
        // A far drag to (5000, 9000) stops the camera at x = -86 and z = 25, its bounds on the two
        // axes.
        Stage.inst.TouchMove(new Vector2(5000, 9000));
        Assert.Equal(-86f, camera.localPosition.x, 3);
        Assert.Equal(25f, camera.localPosition.z, 3);
        PinchGesture.Pinch(-10);
        // Pinch(-10) raises the camera to y = 23.
        Assert.Equal(23f, camera.localPosition.y, 3);
        PinchGesture.Pinch(10);
        // Pinch(10) lowers it to y = 13.
        Assert.Equal(13f, camera.localPosition.y, 3);
    }
}
