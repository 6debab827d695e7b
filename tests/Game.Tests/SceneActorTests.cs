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
        EngineLoop.Frame(EngineLoop.FrameStep);
        Assert.Equal(8f, car.transform.localRotation.eulerAngles.y, 1);

        // A leg takes 8 to 16 s; at its end the car faces the other way at the right end.
        float legStart = Time.time;
        World.RunUntil(() => car.transform.localRotation.eulerAngles.y > 100, 17);
        Assert.InRange(Time.time - legStart, 8f, 16.1f);
        Assert.Equal(-19.51f, car.transform.localPosition.x, 1);
        Assert.Equal(-11.37f, car.transform.localPosition.z, 1);

        World.RunUntil(() => car.transform.localRotation.eulerAngles.y < 100, 17);
        Assert.Equal(27.5f, car.transform.localPosition.x, 1);
        Assert.Equal(-20.3f, car.transform.localPosition.z, 1);
    }
}
