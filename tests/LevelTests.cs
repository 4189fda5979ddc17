/*
 * Each test builds only the objects it needs with Program's host helpers, delivers contacts
 * through SendMessage, and steps frames with Frames or PlayerLoop.RunFrame. The tests cover the
 * fade overlay, hazards, fog over guards, guard patrols, the sweeping camera and three small
 * props. In the stub, Awake runs as soon as a script is added to an active object, and Start runs
 * in the first frame's first pass, so every expected value depends on how many frames ran after
 * setup.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using static Program;

public class LevelTests : SceneTest
{
    [Fact]
    public void SceneClearsFromBlackAndAWinFadeInDarkensThenLoadsTheNextScene()
    {
        Fade fade = NewFade();
        SpriteRenderer overlay = fade.GetComponent<SpriteRenderer>();
        // After one frame, which includes Start, the overlay is expected to be fully opaque;
        // twenty more frames must bring alpha below 0.1.
        Frames(1);
        Assert.Equal(1, overlay.color.a);
        Frames(20);
        Assert.True(overlay.color.a < 0.1f);
        // The next scene and the win flag are set before fadeIn, so the win sound at index 0 plays
        // and the lose sound at index 1 does not.
        fade.setNext("Level2");
        fade.setGagne(true);
        fade.fadeIn();
        Assert.True(fade.sounds[0].isPlaying);
        Assert.False(fade.sounds[1].isPlaying);
        // Ten frames are expected to darken the overlay without changing scene; the load to Level2
        // has to come within thirty more.
        Frames(10);
        Assert.True(overlay.color.a > 0.2f);
        Assert.Equal("Level1", Scene);
        Frames(30);
        Assert.Equal("Level2", Scene);
    }

    [Theory]
    [InlineData("trigger")]
    [InlineData("collision")]
    [InlineData("laser")]
    public void HazardRemovesThePlayerAndTheLoseFadeReloadsTheLevel(string contact)
    {
        Fade fade = NewFade();
        PlayerScript player = NewPlayer("Player", true);
        // Twenty frames let both scripts start before the hazard is added.
        Frames(20);
        // The collision case uses Trap too, but it passes a Collision2D holding the player's
        // object instead of the player's collider.
        GameObject hazard = contact == "laser" ? Add<Laser>("Laser").gameObject : Add<Trap>("Trap").gameObject;
        if (contact == "collision") hazard.SendMessage("OnCollisionEnter2D", new Collision2D(player.gameObject));
        else hazard.SendMessage("OnTriggerEnter2D", player.GetComponent<Collider2D>());
        // This works because the stub's overloaded == treats a destroyed object as null.
        Assert.True(player == null);
        Assert.True(fade.sounds[1].isPlaying);
        Frames(40);
        Assert.Equal("Level1", Scene);
        // LoadScene destroys every root object not marked kept, so the fade from before the reload
        // is gone.
        Assert.True(fade == null);
    }

    [Fact]
    public void FogFollowsFogAtStartAndEachToggleStopsOrRestartsItsGuards()
    {
        // Waypoints are (0,0) and (5,0); NewGuard adds a hidden third child at (3,3), which is
        // index 2 here.
        scriptEnnemi guard = NewGuard(false, 0, 0, 5, 0);
        Rigidbody2D body = guard.GetComponent<Rigidbody2D>();
        GameObject mark = guard.transform.GetChild(2).gameObject;
        Fog fog = Add<Fog>("Fog");
        fog.victimes.Add(guard);
        Fog shown = Add<Fog>("Fog2");
        // Only the object with fogAtStart set is expected to stay active after the first frame.
        shown.fogAtStart = true;
        Frames(1);
        Assert.False(fog.gameObject.activeSelf);
        Assert.True(shown.gameObject.activeSelf);
        // Once Activation shows the fog, the guard's x velocity must stay at its value one frame
        // later, and the hidden last child must appear.
        fog.Activation();
        Frames(1);
        float stopped = body.velocity.x;
        Frames(10);
        Assert.True(fog.gameObject.activeSelf);
        Assert.True(mark.activeSelf);
        Assert.Equal(stopped, body.velocity.x);
        // A second Activation must hide that child again, and the guard's velocity must grow.
        fog.Activation();
        Frames(10);
        Assert.False(mark.activeSelf);
        Assert.True(body.velocity.x > stopped);
    }

    /// <summary>Back and forth bounces at both ends; a loop goes from the last point to point 0.</summary>
    [Theory]
    [InlineData(false, new[] { 0, 1, 2, 1, 0, 1 })]
    [InlineData(true, new[] { 0, 1, 2, 0, 1, 2 })]
    public void GuardPatrolsItsChildPointsButTheLast(bool loop, int[] expected)
    {
        // The three waypoints are (0,0), (1,0) and (1,1); the hidden fourth child at (3,3) must
        // never be visited.
        scriptEnnemi guard = NewGuard(loop, 0, 0, 1, 0, 1, 1);
        List<int> visits = new List<int>();
        // The 3000-frame cap ends the loop if the guard stalls, so the test fails instead of
        // hanging.
        for (int frame = 0; frame < 3000 && visits.Count < expected.Length; frame++)
        {
            PlayerLoop.RunFrame();
            for (int i = 0; i < 3; i++)
            {
                // The guard starts at (0,0), so point 0 is recorded on the first frame. Later
                // frames near the same point add nothing, which leaves only the order of the
                // points reached.
                bool near = Vector2.Distance(guard.transform.position, guard.transform.GetChild(i).position) < 0.05f;
                if (near && (visits.Count == 0 || visits[visits.Count - 1] != i)) visits.Add(i);
            }
        }
        Assert.Equal(expected, visits);
    }

    /// <summary>A guard with its waypoints, then a last child that only the fog shows.</summary>
    static scriptEnnemi NewGuard(bool loop, params float[] points)
    {
        scriptEnnemi guard = Add<scriptEnnemi>("Guard");
        guard.speed = 1;
        guard.loop = loop;
        // The guard needs a Rigidbody2D because the stub moves bodies only in RunFrame's physics
        // step.
        guard.gameObject.AddComponent<Rigidbody2D>();
        for (int i = 0; i < points.Length; i += 2)
        {
            Child(guard, points[i], points[i + 1]);
        }
        // The stub's positions are world positions, so parenting does not shift the points. This
        // last child is inactive, and GetChild indexes follow the order of creation.
        Child(guard, 3, 3).SetActive(false);
        return guard;
    }

    static GameObject Child(Component parent, float x, float y)
    {
        GameObject child = new GameObject("Point");
        child.transform.position = new Vector3(x, y, 0);
        child.transform.SetParent(parent.transform);
        return child;
    }

    [Fact]
    public void CameraSweepsBackAndForthWithinBoundsOfItsStartAngle()
    {
        VideoCamera camera = Add<VideoCamera>("Camera");
        // With a start angle of 100 and bounds of 30, the offsets from 100 must reach past each
        // bound by less than 2 degrees.
        camera.transform.rotation = Quaternion.AngleAxis(100, Vector3.forward);
        camera.bounds = 30;
        float low = 0, high = 0;
        for (int i = 0; i < 200; i++)
        {
            PlayerLoop.RunFrame();
            float offset = camera.transform.eulerAngles.z - 100;
            low = System.Math.Min(low, offset);
            high = System.Math.Max(high, offset);
        }
        Assert.InRange(high, 30, 32);
        Assert.InRange(low, -32, -30);
    }

    [Fact]
    public void CameraSlowedFarPastABoundStillSweepsBack()
    {
        VideoCamera camera = Add<VideoCamera>("Camera");
        camera.bounds = 29;
        // The loop runs until the angle reaches the bound of 29, and Activation is called there.
        do PlayerLoop.RunFrame(); while (camera.transform.eulerAngles.z < 29);
        camera.Activation();
        float low = 0;
        for (int i = 0; i < 100; i++)
        {
            PlayerLoop.RunFrame();
            // Adding 180, taking % 360 and subtracting 180 maps the stub's 0 to 360 range onto
            // -180 to 180. For example, a stored 331 reads as -29.
            low = System.Math.Min(low, (camera.transform.eulerAngles.z + 180) % 360 - 180);
        }
        Assert.InRange(low, -31, -29);
    }

    [Fact]
    public void FalseWallVanishesWhenAnythingEnters()
    {
        FalseWall wall = Add<FalseWall>("Wall");
        // The entering collider belongs to an object named Guard, not to a player.
        wall.gameObject.SendMessage("OnTriggerEnter2D", Add<Collider2D>("Guard"));
        Assert.True(wall == null);
    }

    [Fact]
    public void PapyrusMovesByMovementForDelayFrames()
    {
        Papyrus papyrus = Add<Papyrus>("Papyrus");
        papyrus.delay = 3;
        papyrus.movement = new Vector3(1, 0.5f, 0);
        // With a delay of 3, only three of the five frames move the object: 3 × (1, 0.5) gives (3,
        // 1.5).
        Frames(5);
        Assert.Equal(3, papyrus.transform.position.x);
        Assert.Equal(1.5f, papyrus.transform.position.y);
    }

    [Fact]
    public void EachThreeDimensionalEntrySwitchesTheRenderer()
    {
        scriptOsef osef = Add<scriptOsef>("Osef");
        SpriteRenderer sprite = osef.gameObject.AddComponent<SpriteRenderer>();
        Collider body = Add<Collider>("Body");
        // The same 3D collider entering twice must switch the sprite off and then back on.
        osef.gameObject.SendMessage("OnTriggerEnter", body);
        Assert.False(sprite.enabled);
        osef.gameObject.SendMessage("OnTriggerEnter", body);
        Assert.True(sprite.enabled);
    }
}
