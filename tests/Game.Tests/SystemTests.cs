/*
 * Exercises each data system through its singleton after World.Reset, moving game time with
 * EngineLoop.Run, to test hearts, currencies, chests, the shop, fish levels and output, pool
 * builds, tiers, the leaderboard, map missions and daily tasks. The systems share state:
 * ItemSystem's gold, diamonds and items are what chests, fish level-ups and the shop spend or
 * grant, and a shop purchase changes RoleSystem, MotorSystem and LevelSystem. SaveTests writes
 * through several systems, then calls World.Reset with the same PlayerPrefs file so every
 * singleton is rebuilt from what was saved.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The data systems' rules, one group per system, and their saves.</summary>
public class PlayerInfoSystemTests
{
    [Fact]
    public void HeartsRefillWhileAwayUpToTheCap()
    {
        World.Reset();
        PlayerInfoSystem player = Singleton<PlayerInfoSystem>.GetInstance();
        // The countdown starts from the current time, zero after the reset, so the run below is
        // measured from it.
        player.ResetHeartTime();
        player.HeartNum = 5;
        int calls = 0;
        player.AddHeartCall(() => calls++);
        EngineLoop.Run(GameDefine.HEART_TIME * 2 + 10, 1);
        player.PlusHeart();
        // Two full periods plus 10 s add two hearts, taking 5 to 7; the listener's count is 1
        // afterwards.
        Assert.Equal(7, player.HeartNum);
        Assert.Equal(1, calls);
        Assert.Equal(50, player.GetHeartTime());

        // Ten more periods would pass the cap, so the count stops at HEART_MAX and goes no higher.
        EngineLoop.Run(GameDefine.HEART_TIME * 10, 1);
        player.PlusHeart();
        Assert.Equal(GameDefine.HEART_MAX, player.HeartNum);
        Assert.True(player.HeartIsMax());
    }

    [Fact]
    public void SpendingFromFullRestartsTheCountdown()
    {
        World.Reset();
        PlayerInfoSystem player = Singleton<PlayerInfoSystem>.GetInstance();
        // Three periods from a fresh start leave the hearts full.
        EngineLoop.Run(GameDefine.HEART_TIME * 3, 1);
        // As FishMainPanel.OnCutHeart spends one.
        Assert.True(player.HeartIsMax());
        // The countdown is reset before the heart is spent, so PlusHeart measures from now and a
        // full HEART_TIME remains.
        player.ResetHeartTime();
        player.HeartNum--;
        player.PlusHeart();
        Assert.Equal(GameDefine.HEART_MAX - 1, player.HeartNum);
        Assert.Equal(GameDefine.HEART_TIME, player.GetHeartTime());
    }
}

public class ItemSystemTests
{
    [Fact]
    public void CurrenciesAreItems102And101AndCallTheirListeners()
    {
        World.Reset();
        ItemSystem items = ItemSystem.GetInstance();
        int gold = 0, diamond = 0;
        items.AddGoldCountEvent(() => gold++);
        items.AddDiamondCountEvent(() => diamond++);
        // GOLD_ID and DIAMOND_ID go to GoldCount and DiamondCount, while 103 is kept as ordinary
        // item data.
        items.PlusItem(GameDefine.GOLD_ID, 30);
        items.PlusItem(GameDefine.DIAMOND_ID, 5);
        items.PlusItem(103, 2);
        // Each listener is called once as it is added and once for its change.
        Assert.Equal((30, 5, 2, 2), (items.GoldCount, items.DiamondCount, gold, diamond));
        Assert.Equal(2, items.GetItemData(103).m_haveNum);
        // An unknown id gives item data with zero held, not null.
        Assert.Equal(0, items.GetItemData(999).m_haveNum);
        Assert.Equal("zuanshi", items.GetItemInfo(GameDefine.DIAMOND_ID).item_icon);
    }
}

public class BoxSystemTests
{
    [Fact]
    public void MissionChestCountsDownAndItsGoldSkipFalls()
    {
        World.Reset();
        BoxSystem box = BoxSystem.GetInstance();
        // A fresh save holds one mission chest that is not yet counting down.
        Assert.Equal(1, box.GetMissionBox());
        Assert.False(box.GetOpeningBox());
        box.CountDownMissionBox();
        Assert.True(box.GetOpeningBox());
        // CountDownMissionBox starts the timer at MISSION_BOX_TIME.
        Assert.Equal(GameDefine.MISSION_BOX_TIME, box.GetBoxTime(BoxType.MISSION));
        int cost = box.GetMoney();
        EngineLoop.Run(20, 1);
        // The skip price falls by BOX_SKIP_GOLD each second, so 20 s take 20 times that off.
        Assert.Equal(cost - 20 * GameDefine.BOX_SKIP_GOLD, box.GetMoney());

        ItemSystem.GetInstance().GoldCount = 500;
        List<random_item> rewards = box.OpenBoxWithMoney();
        // Worked through: from 500 gold the skip costs the remaining MISSION_BOX_TIME minus 20
        // seconds at BOX_SKIP_GOLD each.
        Assert.Equal(500 - (GameDefine.MISSION_BOX_TIME - 20) * GameDefine.BOX_SKIP_GOLD, ItemSystem.GetInstance().GoldCount);
        Assert.Equal(0, box.GetMissionBox());
        Assert.All(rewards, r => Assert.Equal(BoxType.MISSION, r.box_type));
    }

    [Fact]
    public void FinishedMissionChestOpensNowWithoutGranting()
    {
        World.Reset();
        BoxSystem box = BoxSystem.GetInstance();
        box.CountDownMissionBox();
        EngineLoop.Run(GameDefine.MISSION_BOX_TIME, 1);
        Assert.True(box.GetBoxTime(BoxType.MISSION) <= 0);
        // Once the timer has run out, skipping costs nothing.
        Assert.Equal(0, box.GetMoney());
        Assert.NotEmpty(box.OpenMissionBox());
        // OpenMissionBox returns the rewards but leaves gold at zero, and the chest is both used
        // and no longer opening.
        Assert.Equal((0, false, 0), (box.GetMissionBox(), box.GetOpeningBox(), ItemSystem.GetInstance().GoldCount));
    }

    [Fact]
    public void FreeChestCoolsDownAfterOpening()
    {
        World.Reset();
        BoxSystem box = BoxSystem.GetInstance();
        Assert.True(box.FreeBoxCanOpen());
        // Opening the free chest starts its cooldown at FREE_BOX_TIME; once that has passed it can
        // open again.
        Assert.All(box.OpenFreeBox(), r => Assert.Equal(BoxType.FREE, r.box_type));
        Assert.False(box.FreeBoxCanOpen());
        Assert.Equal(GameDefine.FREE_BOX_TIME, box.GetBoxTime(BoxType.FREE));
        EngineLoop.Run(GameDefine.FREE_BOX_TIME, 1);
        Assert.True(box.FreeBoxCanOpen());
    }

    [Fact]
    public void DiamondChestCostsItsPrice()
    {
        World.Reset();
        ItemSystem.GetInstance().DiamondCount = 30;
        Assert.All(BoxSystem.GetInstance().OpenDiamondBox(), r => Assert.Equal(BoxType.DIAMOND, r.box_type));
        // The 30 diamonds fall by exactly DiamondBoxPrice.
        Assert.Equal(30 - BoxSystem.GetInstance().DiamondBoxPrice(), ItemSystem.GetInstance().DiamondCount);
    }
}

public class ShopSystemTests
{
    [Fact]
    public void BuyingMarksTheGiftBoughtAndGrantsItsRolesAndBoats()
    {
        World.Reset();
        ShopSystem shop = Singleton<ShopSystem>.GetInstance();
        Assert.False(Singleton<RoleSystem>.GetInstance().ShowSign());
        // Gift 1113 yields role 701003 and boat 802002 in that order, and both systems then show
        // their signs.
        List<itemInfo> props = shop.BuyPropBox(1113);
        Assert.Equal(new[] { 701003, 802002 }, props.Select(p => p.itemid));
        Assert.True(shop.GiftIsBuy(1113));
        Assert.False(shop.GiftIsBuy(1107));
        Assert.True(RoleSystem.GetInstance().RoleIsHave(701003));
        Assert.True(Singleton<RoleSystem>.GetInstance().ShowSign());
        Assert.True(Singleton<MotorSystem>.GetInstance().ShowSign());

        // Items are left to the panel that shows them.
        shop.BuyPropBox(1107);
        // Gift 1107's items are not added here, so gold stays at zero.
        Assert.Equal(0, ItemSystem.GetInstance().GoldCount);
    }

    [Fact]
    public void MapZeroOpensWithItsGift()
    {
        World.Reset();
        // GetMapLock is true for an open map: map 1 starts open, while map 0 opens only once
        // MAP_GIFT_ID is bought.
        Assert.False(Singleton<LevelSystem>.GetInstance().GetMapLock(0));
        Assert.True(Singleton<LevelSystem>.GetInstance().GetMapLock(1));
        Singleton<ShopSystem>.GetInstance().BuyPropBox(GameDefine.MAP_GIFT_ID);
        Assert.True(Singleton<LevelSystem>.GetInstance().GetMapLock(0));
    }
}

public class FishSystemTests
{
    private const int Fish = 901001;

    [Fact]
    public void LevelUpCostsGoldAndItemsUpToTheMaxLevel()
    {
        World.Reset();
        FishSystem fish = Singleton<FishSystem>.GetInstance();
        ItemSystem items = ItemSystem.GetInstance();
        // Ownership is set directly so the level-up rules can be tested on their own.
        fish.GetFishData(Fish).m_have = true;
        items.GoldCount = 300;
        items.PlusItem(103, 6);
        Assert.True(fish.HaveFishCanLevelUp());
        fish.FishLevelUp(Fish);
        fish.FishLevelUp(Fish);
        // Worked through: 300 gold and six of item 103 are spent exactly by two level-ups, 1 to 2
        // and 2 to 3, and level 3 is the last, since level 4 has no info.
        Assert.Equal((3, 0, 0), (fish.GetFishData(Fish).m_lv, items.GoldCount, items.GetItemData(103).m_haveNum));
        Assert.True(fish.FishMax(Fish));
        Assert.Null(fish.GetLevelInfo(Fish, 4));
        Assert.False(fish.HaveFishCanLevelUp());
    }

    [Fact]
    public void ToolClipsStandInForTheItems()
    {
        World.Reset();
        FishSystem fish = Singleton<FishSystem>.GetInstance();
        ItemSystem items = ItemSystem.GetInstance();
        items.GoldCount = 100;
        items.PlusItem(GameDefine.TOOL_CLIP_ID, 2);
        // With a true second argument FishCanLevelUp counts tool clips in place of items.
        Assert.False(fish.FishCanLevelUp(Fish, false));
        Assert.True(fish.FishCanLevelUp(Fish, true));
        fish.LevelUpWithToolClip(Fish);
        // The two clips and 100 gold take the fish from level 1 to 2, and the empty purse fails
        // the next price check.
        Assert.Equal((2, 0, 0), (fish.GetFishData(Fish).m_lv, items.ToolClip, items.GoldCount));
        Assert.False(fish.FishLevelUpMoneyIsEnough(Fish));
    }

    [Fact]
    public void OutputFillsOverItsPeriodAndStartsAgainWhenTaken()
    {
        World.Reset();
        FishSystem fish = Singleton<FishSystem>.GetInstance();
        Assert.Equal(0, fish.GetPregess(Fish));
        EngineLoop.Run(18, 1);
        // 50 at 18 s puts the period at 36 s; at 48 s the progress holds at 100 rather than going
        // over.
        Assert.Equal(50, fish.GetPregess(Fish));
        EngineLoop.Run(30, 1);
        Assert.Equal(100, fish.GetPregess(Fish));
        // Taking the output pays 10 each of items 102 and 103 and starts the progress at zero
        // again.
        List<itemInfo> props = fish.GetFishProp(Fish);
        Assert.Equal(new[] { (102, 10), (103, 10) }, props.Select(p => (p.itemid, p.itemnum)));
        Assert.Equal(0, fish.GetPregess(Fish));
    }
}

public class PoolLevelUpSystemTests
{
    [Fact]
    public void BuildFinishesAtItsTimeAndRaisesThePartLevel()
    {
        World.Reset();
        PoolLevelUpSystem pools = Singleton<PoolLevelUpSystem>.GetInstance();
        // The path step of pool 1 is taken from the read table data.
        PoolInfo path = ReadXml.Instance.m_poolInfo.First(r => r.pool_id == 1 && r.up_point == "path");
        // Starting the build raises m_upNum to 2 and closes the pool to visits until it ends.
        pools.LevelUpPool(path);
        Assert.Equal(2, pools.GetPoolData(1).m_upNum);
        Assert.False(pools.PoolCanVisit(1));
        // One second short of build_time, no build is reported and none is counted.
        EngineLoop.Run(path.build_time - 1, 1);
        Assert.Empty(pools.BuildIsLevelUpFinish());
        Assert.Equal(0, pools.GetBuildNum());

        EngineLoop.Run(1, 1);
        // On the last second the build's position is reported once, and its entry leaves
        // m_levelUpData.
        Assert.Equal(new[] { path.levelUp_pos }, pools.BuildIsLevelUpFinish());
        Assert.Empty(pools.GetPoolData(1).m_levelUpData);
        // pathLv stays 0 while PoolPathIsUp turns true, and the finished build now counts.
        Assert.Equal(0, pools.GetPoolData(1).pathLv);
        Assert.True(pools.PoolPathIsUp(1));
        Assert.True(pools.PoolCanVisit(1));
        Assert.Equal(1, pools.GetBuildNum());
        // A second call reports nothing, so each finish is reported once only.
        Assert.Empty(pools.BuildIsLevelUpFinish());
    }

    [Fact]
    public void PoolIsOpenOnceEveryStepIsStarted()
    {
        World.Reset();
        PoolLevelUpSystem pools = Singleton<PoolLevelUpSystem>.GetInstance();
        foreach (PoolInfo info in ReadXml.Instance.m_poolInfo.Where(r => r.pool_id == 3))
        {
            // The pool stays shut until every step of pool 3 has been started; the builds need not
            // finish.
            Assert.False(pools.PoolIsOpen(3));
            pools.LevelUpPool(info);
        }
        Assert.True(pools.PoolIsOpen(3));
    }
}

public class DanSystemTests
{
    [Fact]
    public void StarsFillEachTierBeforeTheNext()
    {
        World.Reset();
        DanSystem dan = Singleton<DanSystem>.GetInstance();
        // Losing a star at zero leaves the count at zero.
        dan.StarNum(false);
        Assert.Equal(0, dan.GetStarNum());
        Dan first = dan.GetNowDan();
        for (int i = 0; i < 3; i++) dan.StarNum(true);
        Assert.Same(first, dan.GetNowDan());
        Assert.Equal(3, dan.LightStar());
        Assert.False(Singleton<PlayerInfoSystem>.GetInstance().IsYin);

        dan.StarNum(true);
        // The fourth star moves to BY with one lit star and sets IsYin.
        Assert.Equal((DanType.BY, 1), (dan.GetNowDan().dan_type, dan.LightStar()));
        Assert.True(Singleton<PlayerInfoSystem>.GetInstance().IsYin);

        dan.StarNum(false);
        // Losing that star drops back to QT with three lit.
        Assert.Equal((DanType.QT, 3), (dan.GetNowDan().dan_type, dan.LightStar()));
        for (int i = 0; i < 25; i++) dan.StarNum(true);
        // Twenty-five more stars reach WZ with five lit and set IsKing.
        Assert.Equal((DanType.WZ, 5), (dan.GetNowDan().dan_type, dan.LightStar()));
        Assert.True(Singleton<PlayerInfoSystem>.GetInstance().IsKing);
    }

    [Fact]
    public void SeasonResetKeepsTheTierRewardUntilClaimed()
    {
        World.Reset();
        DanSystem dan = Singleton<DanSystem>.GetInstance();
        // On a fresh save the clear time already lies in the past.
        Assert.True(GameTimeSystem.GetInstance().GetTime() > dan.GetClearDanTime());
        dan.ClearDan();
        Assert.False(dan.CanGetProp());
        // Clearing with no stars gives no reward but sets the next clear to one DAN_SEASON_TIME
        // from now.
        Assert.Equal(GameTimeSystem.GetInstance().GetTime() + GameDefine.DAN_SEASON_TIME, dan.GetClearDanTime());

        for (int i = 0; i < 5; i++) dan.StarNum(true);
        dan.ClearDan();
        Assert.Equal(0, dan.GetStarNum());
        // Five stars reach BY, so the clear zeroes the stars and keeps BY as the last tier to
        // claim.
        Assert.True(dan.CanGetProp());
        Assert.Equal(DanType.BY, dan.GetLastDan().dan_type);
        itemInfo prop = dan.GetDanProp().Single();
        Assert.Equal((dan.GetLastDan().prop_id, 20), (prop.itemid, prop.itemnum));
        // GetDanProp pays 20 of the last tier's prop_id once, and the reward is then gone.
        Assert.False(dan.CanGetProp());
    }
}

public class RankSystemTests
{
    [Fact]
    public void AFetchWithFewerThanTenRowsFillsTheBoard()
    {
        World.Reset();
        // The saved PlayerData gives the player a name and a top score before the fetch.
        SystemTools.SystemTools.Save("PlayerData", new PlayerData { playerName = "me", topScore = 500 });
        RankData data = RankSystem.Instance.GetObjData;
        int ok = 0;
        RankSystem.Instance.SetCallBack(() => ok++, null);
        RankSystem.Instance.GetRankData(0, 100);
        // GetRankData(0, 100) calls the success callback once and leaves two rows.
        Assert.Equal(1, ok);
        Assert.Equal(2, data.m_allData.Count);

        // As NewRankPanel.InitUpLoad does with under 10 rows.
        RankSystem.Instance.UploadJiaData();
        Assert.Same(data, RankSystem.Instance.GetObjData);
        // UploadJiaData fills the same RankData object: RANK_ROWS ranked rows, then the player's
        // own row at the end.
        Assert.Equal(GameDefine.RANK_ROWS + 1, data.m_allData.Count);
        List<PlayerRankData> board = data.m_allData.Take(GameDefine.RANK_ROWS).ToList();
        Assert.Equal(Enumerable.Range(1, GameDefine.RANK_ROWS), board.Select(r => r.rank));
        // The board's ranks run from 1 up in order of falling score.
        Assert.Equal(board.OrderByDescending(r => r.scores).Select(r => r.uid), board.Select(r => r.uid));
        PlayerRankData self = data.m_allData.Last();
        Assert.Equal(("me", 500, GameDefine.RANK_UID), (self.name, self.scores, self.uid));
        // The player's last row carries the same rank as its place on the board.
        Assert.Equal(board.Single(r => r.uid == GameDefine.RANK_UID).rank, self.rank);
    }

    [Fact]
    public void AnUnrankedPlayerHasUid_1AndAnUnreachableServerFails()
    {
        World.Reset();
        int fail = 0;
        RankSystem.Instance.SetCallBack(() => { }, () => fail++);
        RankSystem.Instance.GetRankData(0, 100);
        // Without saved PlayerData the single row has uid -1.
        Assert.Equal(-1, RankSystem.Instance.GetObjData.m_allData.Single().uid);

        Sdk.Leaderboard.Reachable = false;
        RankSystem.Instance.GetRankData(0, 100);
        // An unreachable leaderboard calls the failure callback instead.
        Assert.Equal(1, fail);
    }
}

public class MapSystemTests
{
    [Fact]
    public void SendPropPaysEachMetMissionOnce()
    {
        World.Reset();
        MapSystem map = Singleton<MapSystem>.GetInstance();
        // With no missions met there is nothing to send, and SendProp returns null.
        Assert.Null(map.SendProp());
        Assert.Equal(3, map.GetLevelMission("501001").Count);
        map.GetMapData("501001").m_star = 2;
        // Two stars meet two of level 501001's three missions, paying 100 and then 200 of item
        // 102.
        Assert.Equal(new[] { (102, 100), (102, 200) }, map.SendProp().Select(p => (p.itemid, p.itemnum)));
        // Paid missions are not paid again, so the next call returns null.
        Assert.Null(map.SendProp());
    }
}

public class SwimTaskSystemTests
{
    [Fact]
    public void ANewDayBringsFreshTasksAndTheAdGiftsAgain()
    {
        World.Reset();
        SwimTaskSystem tasks = Singleton<SwimTaskSystem>.GetInstance();
        tasks.RefreshSwimTask();
        Assert.False(tasks.TaskAreFinish());
        tasks.AdvNum++;
        tasks.RefreshSwimTask();
        // Within the same day a refresh keeps AdvNum.
        Assert.Equal(1, tasks.AdvNum);
        // Running past GetRefreshTime starts a new day, after which a refresh sets AdvNum back to
        // 0.
        EngineLoop.Run(GameTimeSystem.GetInstance().GetRefreshTime() + 1, 60);
        tasks.RefreshSwimTask();
        Assert.Equal(0, tasks.AdvNum);
    }
}

public class SaveTests
{
    [Fact]
    public void SavesSurviveAReload()
    {
        World.Reset();
        // The path is kept so the reload reads the same PlayerPrefs file.
        string prefs = PlayerPrefs.FilePath;
        ItemSystem.GetInstance().PlusItem(103, 4);
        ItemSystem.GetInstance().GoldCount = 300;
        Singleton<PlayerInfoSystem>.GetInstance().HammerNum = 2;
        Singleton<PlayerInfoSystem>.GetInstance().AddDiamond(new Vector3(1.5f, 2, 3));
        BoxSystem.GetInstance().CountDownMissionBox();
        Singleton<FishSystem>.GetInstance().GetFishData(901001).m_have = true;
        Singleton<FishSystem>.GetInstance().FishLevelUp(901001);
        Singleton<PoolLevelUpSystem>.GetInstance().LevelUpPool(ReadXml.Instance.m_poolInfo[0]);
        Singleton<DanSystem>.GetInstance().StarNum(true);
        Singleton<ShopSystem>.GetInstance().BuyPropBox(1113);
        TeachSystem.GetInstance().BoxTeach();

        // World.Reset with that file drops every singleton, and each is rebuilt from the saved
        // data.
        World.Reset(prefs);
        // Worked through: the level-up took 2 of item 103 and 100 gold, so 4 becomes 2 and 300
        // becomes 200.
        Assert.Equal((2, 200), (ItemSystem.GetInstance().GetItemData(103).m_haveNum, ItemSystem.GetInstance().GoldCount));
        Assert.Equal(2, Singleton<PlayerInfoSystem>.GetInstance().HammerNum);
        Assert.Equal(1.5f, Singleton<PlayerInfoSystem>.GetInstance().GetAllDiamond().Single().m_x);
        Assert.True(BoxSystem.GetInstance().GetOpeningBox());
        Assert.Equal(2, Singleton<FishSystem>.GetInstance().GetFishData(901001).m_lv);
        // No game time has passed, so the first pool step is still listed as building, of type
        // pool.
        Assert.Equal(PoolPartType.pool, Singleton<PoolLevelUpSystem>.GetInstance().GetPoolData(1).m_levelUpData.Single().m_type);
        Assert.Equal(1, Singleton<DanSystem>.GetInstance().GetStarNum());
        Assert.True(Singleton<ShopSystem>.GetInstance().GiftIsBuy(1113));
        Assert.True(RoleSystem.GetInstance().RoleIsHave(701003));
        Assert.True(TeachSystem.GetInstance().GetData().m_box);
    }
}
