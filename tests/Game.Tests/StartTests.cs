/*
 * Loads the Main scene through Scenes.Build and checks which panels are open, found by GameObject
 * name: the logo, story and welcome on a first start, the hub's cards and buttons, and the panel
 * stack's order counter with Escape and CloseAllPanel. The PanelManager singleton carries flags
 * such as LogoIsShow and GoToMap into the next load. A second LoadMain without World.Reset keeps
 * that singleton, so the first start's state is still there.
 */
using FairyGUI;
using UnityEngine;
using Xunit;

/// <summary>The start, the hub and the panel stack, as the player loads the "Main" scene.</summary>
public class StartTests
{
    /// <summary>
    /// The builder is set before loading, then one frame lets the scene's start-up code open its
    /// panels.
    /// </summary>
    private static void LoadMain()
    {
        EngineLoop.sceneBuilder = Scenes.Build;
        EngineLoop.LoadScene("Main");
        EngineLoop.Frame(EngineLoop.FrameStep);
    }

    /// <summary>
    /// A panel counts as open while a GameObject with its name exists.
    /// </summary>
    private static bool Open(string panel)
    {
        return GameObject.Find(panel) != null;
    }

    [Fact]
    public void FirstStartShowsLogoStoryAndWelcomeBeforeTheHubAndASecondStartSkipsThem()
    {
        World.Reset();
        LoadMain();
        Assert.True(Open("LogoPanel") && Open("CLogoPanel"));
        // The welcome screen takes taps only after two seconds.
        GRoot.inst.Click("LogoPanel");
        EngineLoop.Frame(EngineLoop.FrameStep);
        Assert.False(Open("MainPanel"));
        // The story has up to 5 s of game time to appear.
        World.RunUntil(() => Open("PlotPanel"), 5);
        GRoot.inst.Click("PlotPanel");
        EngineLoop.Frame(EngineLoop.FrameStep);
        // Tapping the story closes it along with CLogoPanel, leaving LogoPanel for the welcome
        // tap.
        Assert.False(Open("PlotPanel") || Open("CLogoPanel"));
        GRoot.inst.Click("LogoPanel");
        EngineLoop.Frame(EngineLoop.FrameStep);
        Assert.True(Open("MainPanel") && !Open("LogoPanel"));

        // EnterMainNum counts both entries to the hub, first start and reload.
        LoadMain();
        Assert.True(Open("MainPanel") && !Open("LogoPanel") && !Open("CLogoPanel"));
        Assert.Equal(2, Singleton<PanelManager>.GetInstance().EnterMainNum);
        Assert.Empty(EngineLoop.Errors);
    }

    [Fact]
    public void HubCardsOpenTheFarmAndTheMapItsButtonsOpenRankedAndChestsAndGoToMapReopensTheMap()
    {
        World.Reset();
        // Marking the logo as shown lets LoadMain go straight to the hub.
        Singleton<PanelManager>.GetInstance().LogoIsShow = true;
        LoadMain();
        Assert.Equal("0", GRoot.inst.Find("MainPanel/map_3/Main_Title_02").text);
        // Only the farm and map cards react.
        GRoot.inst.Click("MainPanel/map_2");
        GRoot.inst.Click("MainPanel/map_1");
        EngineLoop.Frame(EngineLoop.FrameStep);
        Assert.True(Open("MapPanel"));
        GRoot.inst.Click("MapPanel/button_close");
        // A second of frames lets the map's close finish before it is checked.
        EngineLoop.Run(1);
        Assert.False(Open("MapPanel"));
        // Both buttons are clicked before a single frame, so both panels end up open together.
        GRoot.inst.Click("MainPanel/btn_rank");
        GRoot.inst.Click("MainPanel/btn_box");
        EngineLoop.Frame(EngineLoop.FrameStep);
        Assert.True(Open("NewRankPanel") && Open("BoxPanel"));

        Singleton<PanelManager>.GetInstance().GoToMap = true;
        LoadMain();
        Assert.True(Open("MainPanel") && Open("MapPanel"));

        // map_0 switches to the Pool scene, whose loading panel must close within 10 s and leave
        // FishMainPanel.
        GRoot.inst.Click("MainPanel/map_0");
        EngineLoop.Run(0.1f);
        Assert.Equal("Pool", EngineLoop.CurrentScene);
        Assert.True(Open("NewPoolPanel") && !Open("MainPanel"));
        World.RunUntil(() => !Open("NewPoolPanel"), 10);
        Assert.True(Open("FishMainPanel"));
        Assert.Empty(EngineLoop.Errors);
    }

    [Fact]
    public void EachPanelRaisesTheZOrderBackClosesOnlyTheTopmostAndCloseAllClosesRegisteredPanels()
    {
        World.Reset();
        // World.Reset creates a new controller, so the order counter starts at zero.
        GameUIPanelController panels = SingletonRenvilin<GameUIPanelController>.Instance;
        // BoxTeach sets the teaching data's m_box flag, which SaveTests checks, before BoxPanel
        // opens.
        Singleton<TeachSystem>.GetInstance().BoxTeach();
        BasePanelManager.CreatePanel<BoxPanel>("BoxPanel");
        Assert.Equal(1, panels.GetOrder());
        EngineLoop.Run(1);
        // The chest title opens ShopPanel on top, raising the order to 2.
        GRoot.inst.Click("BoxPanel/Chest_02/Chest_Title_01_02");
        Assert.Equal(2, panels.GetOrder());
        Input.PressKey(KeyCode.Escape);
        EngineLoop.Run(1);
        Assert.True(Open("BoxPanel") && Open("ShopPanel"));
        // Closing the shop by its button lowers the order to 1, and Escape then closes BoxPanel,
        // bringing it to 0.
        GRoot.inst.Click("ShopPanel/btn_close");
        EngineLoop.Frame(EngineLoop.FrameStep);
        Assert.Equal(1, panels.GetOrder());
        Input.PressKey(KeyCode.Escape);
        EngineLoop.Run(1);
        Assert.False(Open("BoxPanel"));
        Assert.Equal(0, panels.GetOrder());

        BasePanelManager.CreatePanel<MapPanel>("MapPanel");
        // CloseAllPanel closes the map too, and PopPanel then finds nothing left on the stack.
        Singleton<PanelManager>.GetInstance().CloseAllPanel();
        EngineLoop.Run(1);
        Assert.False(Open("MapPanel"));
        Assert.Equal(0, panels.GetOrder());
        Assert.Null(panels.PopPanel());
        Assert.Empty(EngineLoop.Errors);
    }
}
