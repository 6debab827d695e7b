using FairyGUI;
using Sdk;
using UnityEngine;
using Xunit;

/// <summary>The phone platform's screens: payment and the rating prompt.</summary>
public class PlatformTests
{
    [Fact]
    public void RatingPromptGoldOpensTheStorePageAndNextOnlyCloses()
    {
        World.Reset();
        SDKMannger.Instance.CheckJumpJudge();
        EngineLoop.Frame(EngineLoop.FrameStep);
        GRoot.inst.Click("PLPanel/con_pinglun/btn_gold");
        Assert.Equal(1, StoreRating.Opened);
        World.RunUntil(() => GameObject.Find("PLPanel") == null, 2);

        SDKMannger.Instance.CheckJumpJudge();
        GRoot.inst.Click("PLPanel/con_pinglun/btn_next");
        World.RunUntil(() => GameObject.Find("PLPanel") == null, 2);
        Assert.Equal(1, StoreRating.Opened);
        Assert.Empty(EngineLoop.Errors);
    }
}
