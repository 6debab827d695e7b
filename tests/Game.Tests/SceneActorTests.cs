/*
 * Drives the farm's scene actors through the test engine loop and checks what they show: a car's
 * heading and end positions, a role model's clips and face texture, the farm's prompt signs, and a
 * chest's key and bags. Each test starts with World.Reset, so Time.time is at zero and no
 * singleton carries over. Game time moves only through EngineLoop.Frame, EngineLoop.Run and
 * World.RunUntil. The position and angle asserts compare to one decimal place.
 */
using FairyGUI;
using UnityEngine;
using Xunit;

/// <summary>The fish farm's decor actors, as the Pool scene holds them.</summary>
public class SceneActorTests
{
    [Fact]
    public void CarsDriveBackAndForthBetweenTheirEnds()
    {
        World.Reset();
        var car = new GameObject("car1");
        car.AddComponent<CarAction>();
        // One frame lets the car's start-up code run; before it sets off it must face 8 degrees
        // about y.
        EngineLoop.Frame(EngineLoop.FrameStep);
        Assert.Equal(8f, car.transform.localRotation.eulerAngles.y, 1);

        // A leg takes 8 to 16 s; at its end the car faces the other way at the right end.
        float legStart = Time.time;
        // The heading passing 100 degrees marks the turn at the end of the first leg; 17 s is one
        // more than the longest leg, so a car that never turns fails here.
        World.RunUntil(() => car.transform.localRotation.eulerAngles.y > 100, 17);
        // The upper bound sits a tenth of a second above 16 s to allow for the frame in which the
        // turn is seen.
        Assert.InRange(Time.time - legStart, 8f, 16.1f);
        Assert.Equal(-19.51f, car.transform.localPosition.x, 1);
        Assert.Equal(-11.37f, car.transform.localPosition.z, 1);

        // The heading dropping back below 100 degrees marks the end of the return leg, where the
        // car stands at the other end.
        World.RunUntil(() => car.transform.localRotation.eulerAngles.y < 100, 17);
        Assert.Equal(27.5f, car.transform.localPosition.x, 1);
        Assert.Equal(-20.3f, car.transform.localPosition.z, 1);
    }

    [Fact]
    public void RoleModelPlaysItsClipsOnScheduleAndTheSpecialOnATap()
    {
        World.Reset();
        // The prefab is instantiated from Resources so that its RoleAction and Animation
        // components come with it.
        GameObject role = (GameObject)Object.Instantiate(Resources.Load<GameObject>("modelPref/Role/hero_04_1"));
        RoleAction action = role.GetComponent<RoleAction>();
        Animation ani = role.GetComponent<Animation>();
        EngineLoop.Frame(EngineLoop.FrameStep);
        Assert.True(ani.IsPlaying("Idle"));

        // The greeting goes back to idle; the special follows 4 s after it and goes back too.
        action.PlayHi();
        Assert.True(ani.IsPlaying("Head"));
        EngineLoop.Run(2);
        Assert.True(ani.IsPlaying("Idle"));
        EngineLoop.Run(4);
        Assert.True(ani.IsPlaying("Special"));
        EngineLoop.Run(2);
        Assert.True(ani.IsPlaying("Idle"));

        // A tap plays the special, except while the fish tank is open.
        action.ClickEvent = true;
        BasePanelManager.CreatePanel<NewFishUpPanel>("NewFishUpPanel");
        EngineLoop.SendMouseDown(role);
        EngineLoop.Frame(EngineLoop.FrameStep);
        Assert.False(ani.IsPlaying("Special"));
        // Closing the tank through its close button lifts the block for the next tap.
        GRoot.inst.Click("NewFishUpPanel/btn_close");
        EngineLoop.Frame(EngineLoop.FrameStep);
        EngineLoop.SendMouseDown(role);
        EngineLoop.Frame(EngineLoop.FrameStep);
        Assert.True(ani.IsPlaying("Special"));

        // Each clip is requested after PlayStay; Fighting is checked after one frame, Win and
        // Failed after 1.1 s.
        action.PlayStay();
        action.PlayFight();
        EngineLoop.Frame(EngineLoop.FrameStep);
        Assert.True(ani.IsPlaying("Fighting"));
        action.PlayStay();
        action.PlayWin();
        EngineLoop.Run(1.1f);
        Assert.True(ani.IsPlaying("Win"));
        action.PlayFaild();
        EngineLoop.Run(1.1f);
        Assert.True(ani.IsPlaying("Failed"));
        action.PlayWalk();
        Assert.True(ani.IsPlaying("Walk"));

        // A name role's face changes at 12/85 and back at 79/85 of its 2.8 s clip.
        action.PlayStay();
        role.GetComponent<ToolsNewRoleAction>().IsName = true;
        Material face = role.transform.Find("Object009").GetComponent<Renderer>().material;
        action.PlayName();
        // Worked through: 12/85 of 2.8 s is about 0.40 s and 79/85 is about 2.60 s, so at 1 s the
        // offset is 0.5 and at 2.7 s it is back to 0.
        EngineLoop.Run(1);
        Assert.Equal(0.5f, face.GetTextureOffset("_MainTex").x);
        EngineLoop.Run(1.7f);
        Assert.Equal(0f, face.GetTextureOffset("_MainTex").x);
        // No errors may have been recorded in any frame of the test.
        Assert.Empty(EngineLoop.Errors);
    }

    [Fact]
    public void FarmSignsFollowTheRolesAndBoatsOwned()
    {
        World.Reset();
        // World.Farm builds the Pool scene and waits for its loading panel to close, so House and
        // its children exist.
        World.Farm();
        Transform house = GameObject.Find("House").transform;
        GameObject roleSign = house.Find("role/hero/Bip001/prompt").gameObject;
        GameObject boatSign = house.Find("boat/prompt").gameObject;
        // With a fresh save both prompt signs start hidden.
        Assert.False(roleSign.activeSelf);
        Assert.False(boatSign.activeSelf);
        Singleton<RoleSystem>.GetInstance().AddRole(701003);
        Singleton<MotorSystem>.GetInstance().AddMotor(801003);
        // A second of frames gives the farm time to show both signs for the new role and boat.
        EngineLoop.Run(1);
        Assert.True(roleSign.activeSelf);
        Assert.True(boatSign.activeSelf);
    }

    [Fact]
    public void ChestModelOpensWithItsKey()
    {
        World.Reset();
        GameObject box = (GameObject)Object.Instantiate(Resources.Load<GameObject>("modelPref/Box/box_06"));
        GameObject key = box.transform.Find("box_03/key").gameObject;
        Assert.False(key.activeSelf);
        // PlayOpen shows the key at once and starts the open clip; 1.1 s later the key is hidden
        // again.
        box.GetComponent<BoxAction>().PlayOpen();
        Assert.True(key.activeSelf);
        Assert.True(box.GetComponentInChildren<Animation>().IsPlaying("open"));
        EngineLoop.Run(1.1f);
        Assert.False(key.activeSelf);
        box.GetComponent<BoxAction>().HidePackage(2);
        Assert.False(box.transform.Find("box_03/bag_blue2").gameObject.activeSelf);
    }
}
