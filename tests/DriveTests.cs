/*
 * Drives level 1 with the example's typed commands and checks the stick, the car's speed and
 * turning, the push given to the ball, the engine sound and the camera orbit. Points are top-left
 * pixels that Host.Hold maps into the stick zone 200-400 by 100-300.
 */
using UnityEngine;
using Xunit;

public class DriveTests
{
    [Fact]
    public void StickDrivesForwardBackTurnsAndBacksRoundAtOneSpeedAtAnyFrameRate()
    {
        Play.Level1("hold 300 600", "hold 300 500");
        Transform car = Play.Find("car work");
        Assert.Equal(0, car.position.z, 4);
        Play.Then("wait 1");
        Assert.Equal(3, car.position.z, 3);
        for (int i = 0; i < 60; i++)
        {
            Host.Frame(1f / 60);
        }
        // 3 units after thirty 1/30 s frames and 6 after sixty more at 1/60 s make 3 units a
        // second at either frame rate.
        Assert.Equal(6, car.position.z, 3);
        Play.Then("hold 300 700", "wait 2");
        Assert.Equal(0, car.position.z, 3);
        Play.Then("hold 200 600", "wait 1");
        // Full stick sideways turns 15 degrees a second: left to 345, then right over 2 s to 15;
        // when backing up, each side turns the other way.
        Assert.Equal(345, car.eulerAngles.y, 2);
        Play.Then("hold 400 600", "wait 2");
        Assert.Equal(15, car.eulerAngles.y, 2);
        Play.Then("hold 400 700", "wait 1");
        Assert.Equal(0, car.eulerAngles.y, 2);
        Play.Then("hold 200 700", "wait 1");
        Assert.Equal(15, car.eulerAngles.y, 2);
        Assert.True(car.position.z < 0.3f);
    }

    [Fact]
    public void FirstMoveAfterTouchingTheBallPushesItOnce()
    {
        string said = Play.Level1("hit Sphere car work", "hold 300 600", "hold 300 500", "wait 1");
        Assert.False(collisionDetectionCar.CarCollision);
        // This is a force of 40 along z in all, since the stub's AddForce adds force times 0.02.
        Assert.Equal(0.8, Play.Find("Sphere").rigidbody.velocity.z, 4);
        Assert.Equal(1, Play.Count(said, "log Reset"));
    }

    [Fact]
    public void StickReadsOneAtItsEdgeAndBeyondAndZeroOnceReleased()
    {
        Play.Level1("hold 300 600", "hold 300 500");
        Joystick stick = GameObject.Find("stick").GetComponent<Joystick>();
        Assert.Equal((0f, 1f), (stick.position.x, stick.position.y));
        // The screen point is (700, 700), beyond the zone on both axes, so each axis clamps to 1.
        Play.Then("hold 700 100");
        Assert.Equal((1f, 1f), (stick.position.x, stick.position.y));
        Play.Then("release");
        Assert.Equal((0f, 0f), (stick.position.x, stick.position.y));
        // The press starts at (700, 200), outside the zone, so moving into it still reads zero.
        Play.Then("hold 700 600", "hold 300 500");
        Assert.Equal((0f, 0f), (stick.position.x, stick.position.y));
    }

    [Fact]
    public void EngineSoundLoopsOnAStraightPushAndStopsWhenCentred()
    {
        Assert.Contains("play hitSound loop", Play.Level1("hold 300 600", "hold 300 500"));
        Assert.Contains("stop hitSound", Play.Then("hold 300 600"));
    }

    [Fact]
    public void DragInTheCornerOrbitsTheCameraRoundTheCar()
    {
        Play.Level1("hold 50 750", "hold 60 750", "release");
        Transform camera = Play.Find("Main Camera");
        Assert.Equal(60, camera.eulerAngles.y, 2);
        // 10.392 and 6 are 12 sin 60° and 12 cos 60°: the camera turns 60° about the car at the
        // origin, 12 units away.
        Assert.Equal(-10.392, camera.position.x, 2);
        Assert.Equal(-6, camera.position.z, 2);
    }
}
