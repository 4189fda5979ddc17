/*
 * Tests a Button wired to one Door, Laser, Fog and VideoCamera, built anew for each test after
 * SceneTest resets to Level1, then advanced one frame. Entry is simulated by sending
 * OnTriggerEnter2D to the button with a fresh collider, and timed restores are checked by stepping
 * exact frame counts.
 */
using UnityEngine;
using Xunit;
using static Program;

/// <summary>A switch joined to a door, a laser, a fog and a camera.</summary>
public class SwitchTests : SceneTest
{
    readonly Button button;
    readonly Door door;
    readonly Laser laser;
    readonly Fog fog;
    readonly VideoCamera camera;

    public SwitchTests()
    {
        button = Add<Button>("Button");
        door = Add<Door>("Door");
        laser = Add<Laser>("Laser");
        fog = Add<Fog>("Fog");
        camera = Add<VideoCamera>("Camera");
        // The laser tests read Renderer and Collider2D from this object, so both are added here;
        // the SpriteRenderer is what GetComponent<Renderer> finds.
        laser.gameObject.AddComponent<SpriteRenderer>();
        laser.gameObject.AddComponent<Collider2D>();
        fog.fogAtStart = true;
        button.targetsD.Add(door);
        button.targetsL.Add(laser);
        button.targetsF.Add(fog);
        button.targetsV.Add(camera);
        Frames(1);
    }

    void Enter() => button.gameObject.SendMessage("OnTriggerEnter2D", Add<Collider2D>("Guard"));

    [Fact]
    public void EntryTogglesDoorsAndFogsSwitchesLasersOffAndSlowsCameras()
    {
        Enter();
        Assert.False(door.gameObject.activeSelf);
        Assert.False(laser.GetComponent<Renderer>().enabled);
        Assert.False(laser.GetComponent<Collider2D>().enabled);
        Assert.False(fog.gameObject.activeSelf);
        Assert.Equal(45, camera.speed);
    }

    [Fact]
    public void SecondEntryRestoresDoorsAndFogs()
    {
        Enter();
        Enter();
        Assert.True(door.gameObject.activeSelf);
        Assert.True(fog.gameObject.activeSelf);
    }

    [Fact]
    public void LaserComesBackTimeFramesAfterItsLastActivation()
    {
        laser.time = 10;
        laser.Activation();
        // The timer restarts at each Activation: first at frame 0, second at 5, so after nine more
        // frames it is still off, and on at ten.
        Frames(5);
        laser.Activation();
        Frames(9);
        Assert.False(laser.GetComponent<Renderer>().enabled);
        Frames(1);
        Assert.True(laser.GetComponent<Renderer>().enabled);
        Assert.True(laser.GetComponent<Collider2D>().enabled);
    }

    [Fact]
    public void CameraIsSlowedOnceAndGetsItsSpeedBackAfterFiveSeconds()
    {
        camera.Activation();
        // A second Activation leaves 45 rather than halving again.
        camera.Activation();
        Assert.Equal(45, camera.speed);
        Frames(240);
        Assert.Equal(45, camera.speed);
        Frames(20);
        Assert.Equal(90, camera.speed);
    }
}
