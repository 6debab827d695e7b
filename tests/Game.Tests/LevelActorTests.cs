/*
 * Builds the level scenes through Scenes.Build and advances the engine clock with EngineLoop.Run
 * and Frame to check the actors. It covers the debug scene's GUI buttons, which switch the hero's
 * animation clips, and the water and hero, which move at GameDefine.MOVE_SPEED and stand still
 * while Global.Instance.IsGamePause is set. It also covers the coin role that runs ahead dropping
 * props before it leaves, and the head and smile swap timed by the role table's head_action. Each
 * test starts from World.Reset and sets the scene builder before loading a scene.
 */
using Sdk;
using UnityEngine;
using Xunit;

/// <summary>The level scene's actors and the debug scene, built as the player loads them.</summary>
public class LevelActorTests
{
    [Fact]
    public void DebugSceneButtonsPlayEachClipOnTheHero()
    {
        World.Reset();
        EngineLoop.sceneBuilder = Scenes.Build;
        EngineLoop.LoadScene("SxTest");
        EngineLoop.Frame(EngineLoop.FrameStep);
        Animation hero = GameObject.Find("hero_01_1").GetComponent<Animation>();
        Assert.True(GameObject.Find("Motorboat_07_1").GetComponent<Animation>().IsPlaying("Idle"));
        // The debug scene draws twelve GUI elements. The loop presses four of them by label and
        // expects the matching clip on the hero one frame later.
        Assert.Equal(12, GUI.Drawn.Count);
        foreach (var (label, clip) in new[] { ("胜利", "Win"), ("对战", "Fighting"), ("走路", "Walk"), ("待机", "Idle") })
        {
            GUI.Press(label);
            EngineLoop.Frame(EngineLoop.FrameStep);
            Assert.True(hero.IsPlaying(clip), clip);
        }
        Assert.Empty(EngineLoop.Errors);
    }

    [Fact]
    public void WaterScrollsUnlessPausedAndTheLevelsCoinRoleRunsAheadOfTheHeroAndLeavesAfterFifteenSeconds()
    {
        World.Reset();
        EngineLoop.sceneBuilder = Scenes.Build;
        EngineLoop.LoadScene("Game");
        Transform water = GameObject.Find("Water").transform;
        EngineLoop.Run(1);
        // After one second the water has moved no more than MOVE_SPEED and at least 90% of it,
        // which allows for frame timing.
        Assert.InRange(water.position.z, GameDefine.MOVE_SPEED * 0.9f, GameDefine.MOVE_SPEED);
        Global.Instance.IsGamePause = true;
        float z = water.position.z;
        EngineLoop.Run(1);
        // A whole paused second passes without the water moving.
        Assert.Equal(z, water.position.z);
        Global.Instance.IsGamePause = false;

        // The level's hero runs with the water; the coin role ahead of it drops coins every 0.2 s,
        // the two props in turn.
        Transform hero = GameObject.Find("hero_01(Clone)").transform;
        GameObject coinRole = GameObject.Find("coinRole");
        EngineLoop.Run(0.5f);
        // After half a second the hero's z matches the water to three decimal places, and the coin
        // role is already more than 6 units ahead.
        Assert.Equal(water.position.z, hero.position.z, 3);
        Assert.True(coinRole.transform.position.z - hero.position.z > 6);
        Assert.NotNull(GameObject.Find("prop_1_1(Clone)"));
        Assert.NotNull(GameObject.Find("prop_2_1(Clone)"));
        // Runs until the coin role deactivates, with 20 as the limit.
        World.RunUntil(() => !coinRole.activeSelf, 20);
        // 15 s of unpaused play, the paused second, then the sprint to 26 units ahead.
        Assert.True(Time.time >= 16);
        Assert.True(coinRole.transform.position.z - hero.position.z > 26);
        // The event named onOpenTalvenorPack is logged exactly once over the run.
        Assert.Single(Analytics.Events, e => e.name == "onOpenTalvenorPack");
    }

    [Fact]
    public void LevelRoleShowsItsHappyFaceInsideTheScheduledWindow()
    {
        World.Reset();
        // The checks below pin this schedule to the clock: the head shows at 0.3 s, the smile at
        // 0.8 s and the head again at 1.4 s, counted from Play.
        ReadXml.Instance.m_Role[701001].head_action = "10/40,20/40";
        var role = (GameObject)Object.Instantiate(Resources.Load<GameObject>("modelPref/GameRole/hero_01"));
        role.GetComponent<ToolsRoleAction>().Play("Head");
        Transform head = role.transform.Find("head"), smile = role.transform.Find("smile");
        EngineLoop.Run(0.3f);
        Assert.True(head.gameObject.activeSelf && !smile.gameObject.activeSelf);
        EngineLoop.Run(0.5f);
        Assert.True(smile.gameObject.activeSelf && !head.gameObject.activeSelf);
        EngineLoop.Run(0.6f);
        Assert.True(head.gameObject.activeSelf && !smile.gameObject.activeSelf);

        // A role the table does not hold jumps without a sound.
        ReadXml.Instance.m_Role.Remove(701001);
        role = (GameObject)Object.Instantiate(Resources.Load<GameObject>("modelPref/GameRole/hero_01"));
        // Play still returns a result for Jump1 once the role's table entry is gone.
        Assert.NotNull(role.GetComponent<ToolsRoleAction>().Play("Jump1"));
    }
}
