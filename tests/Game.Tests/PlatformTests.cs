/*
 * Checks the platform screens through the Sdk counters StoreRating.Opened, Ads.Interstitials and
 * Ads.BannerVisible. The first test covers the rating prompt that CheckJumpJudge raises. The
 * theory runs once with Ads.Enabled on and once with it off, expecting the map's interstitial and
 * the chest reveal's banner only when it is on.
 */
using FairyGUI;
using Sdk;
using UnityEngine;
using Xunit;

/// <summary>The phone platform's screens: payment, the rating prompt and the forced ads.</summary>
public class PlatformTests
{
    [Fact]
    public void RatingPromptGoldOpensTheStorePageAndNextOnlyCloses()
    {
        World.Reset();
        SDKMannger.Instance.CheckJumpJudge();
        EngineLoop.Frame(EngineLoop.FrameStep);
        GRoot.inst.Click("PLPanel/con_pinglun/btn_gold");
        // The gold button opens the store page once, and the prompt then closes by itself within 2
        // s.
        Assert.Equal(1, StoreRating.Opened);
        World.RunUntil(() => GameObject.Find("PLPanel") == null, 2);

        SDKMannger.Instance.CheckJumpJudge();
        GRoot.inst.Click("PLPanel/con_pinglun/btn_next");
        World.RunUntil(() => GameObject.Find("PLPanel") == null, 2);
        // Next closes the prompt without opening the store again, so the count stays at 1.
        Assert.Equal(1, StoreRating.Opened);
        Assert.Empty(EngineLoop.Errors);
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void TheAdventureMapAndTheChestRevealShowForcedAdsOnlyWhenThePlatformSwitchIsOn(bool on)
    {
        World.Reset();
        Ads.Enabled = on;
        BasePanelManager.CreatePanel<MapPanel>("MapPanel");
        Assert.Equal(on ? 1 : 0, Ads.Interstitials);
        // The reveal panel shows a free box opened from BoxSystem, and the banner follows the
        // switch.
        BasePanelManager.CreatePanel<BoxPropPanel>("BoxPropPanel").SetProp(BoxSystem.GetInstance().OpenFreeBox(), BoxType.FREE);
        Assert.Equal(on, Ads.BannerVisible);
        Assert.Empty(EngineLoop.Errors);
    }
}
