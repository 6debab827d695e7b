/*
 * Drives ranked mode through the hub. Go loads Main, opens the ranked screen and taps go. EndRun
 * taps the opponent search, ends the level through LevelRunner.Finish and taps the result away, so
 * it must follow Go or a tap on the ranked screen's go button. In these tests DanSystem.StarNum
 * adds a star on true and removes one on false, and PlayerInfoSystem.PlayTime rises by one per
 * ranked run. The tests check the leaderboard, the season reward, a server failure, the ranked
 * tutorial, the gift offers, the trial role and whether a scene can load after a ranked run.
 */
using FairyGUI;
using UnityEngine;
using Xunit;

/// <summary>The ranked screen and the result of an endless run.</summary>
public class RankTests
{
    private const string Rank = "NewRankPanel/phb_main_1/";

    private static int Page(string path)
    {
        // Returns the selected page of controller c1, read as a lit star, a claimed reward or a
        // button state.
        return GRoot.inst.Find(path).asCom.GetController("c1").selectedIndex;
    }

    /// <summary>Opens the ranked screen from the hub and taps go, which opens the opponent search.</summary>
    private static void Go()
    {
        EngineLoop.sceneBuilder = Scenes.Build;
        PanelManager.GetInstance().LogoIsShow = true;
        EngineLoop.LoadScene("Main");
        EngineLoop.Frame(EngineLoop.FrameStep);
        GRoot.inst.Click("MainPanel/btn_rank");
        EngineLoop.Run(1);
        GRoot.inst.Click(Rank + "phb_button_01");
    }

    /// <summary>
    /// A tap on the search starts the ranked run; the level ends it, and back in the hub the ranked
    /// screen shows its result, which is tapped away.
    /// </summary>
    private static void EndRun(bool win)
    {
        EngineLoop.Run(1);
        // Tapping the search panel itself starts the run, and one frame later the Game scene is
        // loaded.
        GRoot.inst.Click("FindPlayerPanel");
        EngineLoop.Frame(EngineLoop.FrameStep);
        Assert.Equal("Game", EngineLoop.CurrentScene);
        LevelRunner.Finish(win);
        EngineLoop.Run(1);
        // One second after the finish, the result panel's title shows the win or loss label.
        Assert.Equal(win ? "胜利" : "失败", GRoot.inst.Find("NewResultPanel/Main_Title_01").text);
        GRoot.inst.Click("NewResultPanel");
    }

    [Fact]
    public void RankedScreenFillsTheLeaderboardAndPaysLastSeasonsTierReward()
    {
        World.Reset();
        DanSystem.GetInstance().StarNum(true);
        DanSystem.GetInstance().StarNum(true);
        BasePanelManager.CreatePanel<NewRankPanel>("NewRankPanel");
        // The season is over: its two bronze stars wait for their reward and a new season starts.
        Assert.Equal(0, DanSystem.GetInstance().GetStarNum());
        // The leaderboard fills ten rows ranked from 1, and the name in row #9 starts with the
        // default player prefix.
        Assert.Equal(10, GRoot.inst.Find(Rank + "list_02").asCom.numChildren);
        Assert.Equal("1", GRoot.inst.Find(Rank + "list_02/#0/Main_Title_02").text);
        Assert.StartsWith("玩家", GRoot.inst.Find(Rank + "list_02/#9/font_01").text);
        // With no score yet, the local tab shows the player as not ranked.
        Assert.Equal("未上榜", GRoot.inst.Find(Rank + "phb_ban_01/Main_Title_02").text);

        EngineLoop.Run(1);
        // After a second, tapping n32 claims last season's reward. The button moves to page 1, ten
        // diamonds are listed and granted, and CanGetProp turns false.
        GRoot.inst.Click(Rank + "n32");
        Assert.Equal(1, Page(Rank + "n32"));
        Assert.Equal("x10", GRoot.inst.Find("FishPropPanel/list_prop/#0/font_num").text);
        Assert.Equal(10, ItemSystem.GetInstance().DiamondCount);
        Assert.False(DanSystem.GetInstance().CanGetProp());
        Assert.Empty(EngineLoop.Errors);
    }

    [Fact]
    public void AnUnreachableServerIsReportedInAPrompt()
    {
        World.Reset();
        // With the leaderboard unreachable, the screen shows a network prompt and leaves the list
        // empty. Closing the prompt removes it after one frame.
        Sdk.Leaderboard.Reachable = false;
        BasePanelManager.CreatePanel<NewRankPanel>("NewRankPanel");
        Assert.Equal("当前网络不佳，请关闭此页面重新进入刷新数据。", GRoot.inst.Find("PromptPanel/font_text").text);
        Assert.Equal(0, GRoot.inst.Find(Rank + "list_02").asCom.numChildren);
        GRoot.inst.Click("PromptPanel/btn_close");
        EngineLoop.Frame(EngineLoop.FrameStep);
        Assert.Null(GameObject.Find("PromptPanel"));
        Assert.Empty(EngineLoop.Errors);
    }

    [Fact]
    public void AWonRunRaisesTheTierOffersTheBoyGiftAndTeachesRankedOnce()
    {
        World.Reset();
        DanSystem.GetInstance().ClearDan();
        // ClearDan and three wins give three stars, and the won run makes four. That reaches the
        // next tier title with its first star lit, and PlayTime rises from 2 to 3.
        for (int i = 0; i < 3; i++) DanSystem.GetInstance().StarNum(true);
        PlayerInfoSystem.GetInstance().PlayTime = 2;
        Go();
        EndRun(true);
        // The tutorial appears because this test never calls RankTeach, unlike the tests that set
        // it first.
        World.RunUntil(() => GameObject.Find("RankTeachPanel") != null, 5);
        Assert.Equal(4, DanSystem.GetInstance().GetStarNum());
        Assert.Contains("白银", GRoot.inst.Find(Rank + "font_01").text);
        Assert.Equal(1, Page(Rank + "n34/phb_stars_01"));
        Assert.Equal(3, PlayerInfoSystem.GetInstance().PlayTime);
        Assert.NotNull(GameObject.Find("Gift3Panel"));

        // The tutorial's first tap shows the leaderboard; its last ends it and leaves the screen.
        GRoot.inst.Click("RankTeachPanel");
        // The first tutorial tap switches the ranked screen's own c1 to page 1.
        Assert.Equal(1, Page(Rank.TrimEnd('/')));
        GRoot.inst.Click("RankTeachPanel");
        Assert.True(TeachSystem.GetInstance().GetData().m_rank);
        World.RunUntil(() => GameObject.Find("NewRankPanel") == null, 2);
        Assert.Empty(EngineLoop.Errors);
    }

    [Fact]
    public void ALostRunDropsTheTierAndWithNoStarsLeftOffersTheThreeGifts()
    {
        World.Reset();
        // With the ranked tutorial done the screen's buttons stay bound after a loss.
        TeachSystem.GetInstance().RankTeach();
        DanSystem.GetInstance().ClearDan();
        for (int i = 0; i < 4; i++) DanSystem.GetInstance().StarNum(true);
        Go();
        EndRun(false);
        EngineLoop.Run(3);
        // A loss from four stars drops back to the earlier tier with its third star lit, and go
        // stays visible.
        Assert.Contains("青铜", GRoot.inst.Find(Rank + "font_01").text);
        Assert.Equal(1, Page(Rank + "n34/phb_stars_03"));
        Assert.True(GRoot.inst.Find(Rank + "phb_button_01").visible);

        // Three more removed stars leave none. The next loss keeps the count at 0 and opens the
        // three-gift offer.
        for (int i = 0; i < 3; i++) DanSystem.GetInstance().StarNum(false);
        GRoot.inst.Click(Rank + "phb_button_01");
        EndRun(false);
        Assert.Equal(0, DanSystem.GetInstance().GetStarNum());
        Assert.Equal("现价：6元", GRoot.inst.Find("NewThreeGiftPanel/gifts/#0/font_xianjia").text);
        Assert.Empty(EngineLoop.Errors);
    }

    [Fact]
    public void AfterAPlayedRunTheRankedScreenHandsTheWaitingChestTutorialToTheHub()
    {
        World.Reset();
        TeachSystem.GetInstance().RankTeach();
        Go();
        EndRun(true);
        // With the tutorial done, the won run hands the chest tutorial's BoxPanel to the hub, and
        // one frame later the ranked screen is gone.
        World.RunUntil(() => GameObject.Find("BoxPanel") != null, 5);
        EngineLoop.Frame(EngineLoop.FrameStep);
        Assert.Null(GameObject.Find("NewRankPanel"));
        Assert.Empty(EngineLoop.Errors);
    }

    [Fact]
    public void TheRankedRunClosesTheRankedScreenSoAMapLevelCanStartAfterIt()
    {
        World.Reset();
        TeachSystem.GetInstance().RankTeach();
        Go();
        EndRun(false);
        // After the offer is closed, phb_button_04 leaves the ranked screen. A map level started
        // afterwards must still load Game.
        GRoot.inst.Click("NewThreeGiftPanel/btn_close");
        GRoot.inst.Click(Rank + "phb_button_04");
        EngineLoop.Run(1);
        GRoot.inst.Click("MainPanel/map_1");
        GRoot.inst.Click("MapPanel/list_gk/#0/renzhe_gk_dian_01");
        GRoot.inst.Click("MapInfoPanel/face/renzhe_button_start");
        EngineLoop.Frame(EngineLoop.FrameStep);
        Assert.Equal("Game", EngineLoop.CurrentScene);
        Assert.Empty(EngineLoop.Errors);
    }

    [Fact]
    public void TheGoButtonAtATrialCountShowsTheTrialRoleAndItsRunEndsWithTheTrialGift()
    {
        World.Reset();
        DanSystem.GetInstance().ClearDan();
        PlayerInfoSystem.GetInstance().PlayTime = 2;
        Go();
        // With no stars and PlayTime at 2, the go button sits on page 1 and the trial hero and
        // boat are spawned. After the won run the trial gift opens and TryRoleId resets to 0.
        Assert.Equal(1, Page(Rank + "phb_button_01"));
        Assert.NotNull(GameObject.Find("hero_01_1(Clone)"));
        Assert.NotNull(GameObject.Find("boat_802002(Clone)"));
        EndRun(true);
        Assert.NotNull(GameObject.Find("TryGiftPanel"));
        Assert.Equal(0, PlayerInfoSystem.GetInstance().TryRoleId);
        Assert.Empty(EngineLoop.Errors);
    }
}
