/*
 * Checks the adventure map panel against progress that Pass writes straight into MapSystem's data
 * before the panel is created. Opening the map pays out missions that are met but not yet paid,
 * through a FishPropPanel that the tests close before going on. Page reads a component's c1
 * controller, which shows star counts and lock states. The tests cover the map-gift gate on the
 * third level point, the background moving against the scroll, and a level started from the info
 * panel whose end reopens the map.
 */
using FairyGUI;
using UnityEngine;
using Xunit;

/// <summary>The adventure map and its level info.</summary>
public class MapTests
{
    /// <summary>
    /// Prefix for the level points in the first list item. A two-digit point number is appended, as
    /// in "01".
    /// </summary>
    private const string Point = "MapPanel/list_gk/#0/renzhe_gk_dian_";

    private static int Page(string path)
    {
        // Returns the selected page of controller c1. The checks read it as a star count or as a
        // locked or open state.
        return GRoot.inst.Find(path).asCom.GetController("c1").selectedIndex;
    }

    private static void Pass(string levelId, int stars)
    {
        // Changes the MapData that MapSystem returns in place, so panels created afterwards see
        // the level as passed with these stars.
        MapData map = MapSystem.GetInstance().GetMapData(levelId);
        map.m_pass = true;
        map.m_star = stars;
    }

    [Fact]
    public void MapShowsPassedLevelsPaysTheirMissionsAndGatesLevel501003()
    {
        World.Reset();
        Pass("501001", 3);
        Pass("501002", 1);
        BasePanelManager.CreatePanel<MapPanel>("MapPanel");
        // The missions met and not yet paid: all three of the first level, one of the second.
        Assert.Equal(4, GRoot.inst.Find("FishPropPanel/list_prop").asCom.numChildren);
        // The gold label reads 400 and the diamond count is 10, matching what the four missions
        // paid.
        Assert.Equal("400", GRoot.inst.Find("MapPanel/renzhe_up/gold").text);
        Assert.Equal(10, ItemSystem.GetInstance().DiamondCount);
        GRoot.inst.Click("FishPropPanel/btn_close");
        // Level 01 shows three stars, point 03 is on page 0 and point 04 is on page 1.
        Assert.Equal(3, Page(Point + "01/renzhe_stars"));
        Assert.Equal(0, Page(Point + "03"));
        Assert.Equal(1, Page(Point + "04"));

        // Before GameDefine.MAP_GIFT_ID is bought, tapping point 03 opens the gift offer. After
        // BuyPropBox, the same tap opens MapInfoPanel.
        GRoot.inst.Click(Point + "03");
        Assert.Equal("现价：12元", GRoot.inst.Find("NewGiftRRPanel/gifts/#0/font_xianjia").text);
        GRoot.inst.Click("NewGiftRRPanel/btn_close");
        ShopSystem.GetInstance().BuyPropBox(GameDefine.MAP_GIFT_ID);
        GRoot.inst.Click(Point + "03");
        Assert.NotNull(GameObject.Find("MapInfoPanel"));
        GRoot.inst.Click("MapInfoPanel/face/button_close");
        // The label reference is kept so it can be read after its panel is closed.
        GObject gold = GRoot.inst.Find("MapPanel/renzhe_up/gold");
        GRoot.inst.Click("MapPanel/button_close");
        EngineLoop.Frame(EngineLoop.FrameStep);
        Assert.Null(GameObject.Find("MapPanel"));
        // The closed map no longer follows the gold.
        ItemSystem.GetInstance().GoldCount = 7;
        Assert.Equal("400", gold.text);
        Assert.Null(GameObject.Find("MapInfoPanel"));
        // Closing the map leaves GoToMap false.
        Assert.False(PanelManager.GetInstance().GoToMap);
        Assert.Empty(EngineLoop.Errors);
    }

    [Fact]
    public void DraggingTheMapScrollsItAndMovesTheBackgroundAgainstTheScroll()
    {
        World.Reset();
        BasePanelManager.CreatePanel<MapPanel>("MapPanel");
        GObject background = GRoot.inst.Find("MapPanel/renzhe_main_01");
        // From the bottom, a finger moving down scrolls up: the background moves down a unit a move.
        Stage.inst.TouchMove(new Vector2(360, 640));
        Stage.inst.TouchMove(new Vector2(360, 500));
        Stage.inst.TouchMove(new Vector2(360, 400));
        Stage.inst.TouchEnd();
        // A scroll position below 1 shows that the list has left its bottom end.
        Assert.True(GRoot.inst.Find("MapPanel/list_gk").asCom.scrollPane.percY < 1);
        Assert.Equal(2, background.y);
        // Scrolling back moves it up, and past the top it wraps to the bottom of the screen.
        Stage.inst.TouchMove(new Vector2(360, 400));
        Stage.inst.TouchMove(new Vector2(360, 450));
        Stage.inst.TouchMove(new Vector2(360, 500));
        // Past the top, the background lands exactly at the view height.
        Assert.Equal(GRoot.inst.viewHeight, background.y);
        Assert.Empty(EngineLoop.Errors);
    }

    [Fact]
    public void LevelInfoShowsMissionsAndStarsAndStartsTheLevelWhoseEndReopensTheMap()
    {
        World.Reset();
        EngineLoop.sceneBuilder = Scenes.Build;
        PanelManager.GetInstance().LogoIsShow = true;
        Pass("501001", 2);
        BasePanelManager.CreatePanel<MapPanel>("MapPanel");
        GRoot.inst.Click("FishPropPanel/btn_close");
        GRoot.inst.Click(Point + "01");
        const string face = "MapInfoPanel/face/";
        // With two stars set by Pass, the second big star is on page 1 and the third is on page 0.
        Assert.Equal("获得3星", GRoot.inst.Find(face + "Task_Eject_04").text);
        Assert.Equal("X10", GRoot.inst.Find(face + "renzhe_jiangli_03/num").text);
        Assert.Equal(1, Page(face + "renzhe_big_stars_02"));
        Assert.Equal(0, Page(face + "renzhe_big_stars_03"));

        // Start loads Game in adventure mode with level 501001 and sets GoToMap.
        GRoot.inst.Click(face + "renzhe_button_start");
        EngineLoop.Frame(EngineLoop.FrameStep);
        Assert.Equal("Game", EngineLoop.CurrentScene);
        Assert.Equal(Global.GameModelType.GAME_ADVENTURE, Global.Instance.currentGameModelType);
        Assert.Equal("501001", Global.Instance.currentLevelId);
        Assert.True(PanelManager.GetInstance().GoToMap);

        // A lost finish goes back to Main and reopens MapPanel within one second.
        LevelRunner.Finish(false);
        World.RunUntil(() => GameObject.Find("MapPanel") != null, 1);
        Assert.Equal("Main", EngineLoop.CurrentScene);
        Assert.Empty(EngineLoop.Errors);
    }
}
