/*
 * These tests check the player script: movement and facing from the axes, the Fire1 focus swap
 * with the camera view, and how treasures fill and save a collection row. Exits are checked for
 * their sound, their logged entry and their scene change. Players come from NewPlayer, whose two
 * sounds are pickup at index 0 and start at index 1.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static Program;

public class PlayerTests : SceneTest
{
    [Theory]
    [InlineData(1, 0, 0)]
    [InlineData(1, 1, 45)]
    [InlineData(0, 1, 90)]
    [InlineData(-1, 1, 135)]
    [InlineData(-1, 0, 180)]
    [InlineData(-1, -1, 225)]
    [InlineData(0, -1, 270)]
    [InlineData(1, -1, 315)]
    public void FocusedPlayerIsPushedByTheAxesAndFacesTheirWay(float horizontal, float vertical, float angle)
    {
        PlayerScript player = NewPlayer("Player", true);
        PlayerScript other = NewPlayer("Player2", false);
        // Both players start at 10 degrees, so the focused one must end at the exact axis angle
        // while the unfocused one stays at 10.
        player.transform.rotation = other.transform.rotation = Quaternion.AngleAxis(10, Vector3.forward);
        Input.SetAxis("Horizontal", horizontal);
        Input.SetAxis("Vertical", vertical);
        Frames(10);
        Assert.True(player.sounds[1].isPlaying);
        Assert.Equal(angle, player.transform.eulerAngles.z);
        // The sign of each axis must match the sign of the focused player's displacement from the
        // origin.
        Assert.Equal(Math.Sign(horizontal), Math.Sign(player.transform.position.x));
        Assert.Equal(Math.Sign(vertical), Math.Sign(player.transform.position.y));
        Assert.Equal(10, other.transform.eulerAngles.z);
        // The unfocused player must not move from the origin.
        Assert.Equal(0, other.transform.position.x + other.transform.position.y);
    }

    [Fact]
    public void Fire1SwapsTheViewAndTheFocusBetweenThePlayers()
    {
        new GameObject("Background");
        // The backgrounds sit at x 0 and x 20, and the camera is expected to jump to the x of the
        // player now in focus.
        new GameObject("Background2").transform.position = new Vector3(20, 0, 0);
        CameraLevel1 view = Add<CameraLevel1>("Main Camera");
        PlayerScript first = NewPlayer("Player", true), second = NewPlayer("Player2", false);
        Input.Press("Fire1");
        Frames(1);
        Assert.Equal(20, view.transform.position.x);
        Assert.False(first.focus);
        Assert.True(second.focus);
        // A new Press is needed because the previous one was released at the end of its frame.
        Input.Press("Fire1");
        Frames(1);
        Assert.Equal(0, view.transform.position.x);
        Assert.True(first.focus);
        Assert.False(second.focus);
    }

    [Fact]
    public void PlayerTouchPlaysThePickupSoundTakesASlotAndRemovesTheTreasure()
    {
        PlayerScript player = NewPlayer("Player", true);
        Bonus bonus = Add<Bonus>("Bonus");
        // A collider that is not the player's must leave the treasure in place.
        bonus.gameObject.SendMessage("OnTriggerEnter2D", Add<Collider2D>("Guard"));
        Assert.True(bonus != null);
        bonus.gameObject.SendMessage("OnTriggerEnter2D", player.GetComponent<Collider2D>());
        Assert.True(player.sounds[0].isPlaying);
        Assert.True(bonus == null);
        player.debugBonus();
        Assert.Equal(new[] { true, false, false }, Row(player, 0));
    }

    [Fact]
    public void FourthTreasureChangesNothingAndALaterRunWithFewerLowersTheRow()
    {
        PlayerScript player = NewPlayer("Player", true);
        // A fourth treasure must not overflow the three slots. A new player that takes only one
        // must then save a lower row.
        for (int i = 0; i < 4; i++) player.addBonus(true);
        player.debugBonus();
        Assert.Equal(new[] { true, true, true }, Row(player, 0));
        PlayerScript retry = NewPlayer("Player", true);
        retry.addBonus(true);
        retry.debugBonus();
        Assert.Equal(new[] { true, false, false }, Row(retry, 0));
    }

    /// <summary>Each exit also records a completion entry before saving the row.</summary>
    [Theory]
    [InlineData(1, "Level1", "map", 0, 0)]
    [InlineData(2, "Level3", "Level2", 1, 2)]
    [InlineData(3, "Level2", "menuPrincipal", 2, 1)]
    public void ExitPlaysTheWinSoundSavesTheRowAndFadesSlowlyToTheNextScene(int exit, string level, string next, int row, int taken)
    {
        PlayerLoop.Reset(level);
        NewFade();
        PlayerScript player = NewPlayer("Player", true);
        // Only goalScript exposes next and direction; the other two exits choose their next scene
        // themselves.
        MonoBehaviour goal = exit == 1 ? Add<goalScript>("Exit") : exit == 2 ? Add<goalScript2>("Exit") : Add<goalScript3>("Exit");
        goal.gameObject.AddComponent<AudioSource>();
        goal.transform.position = new Vector3(3, 0, 0);
        if (goal is goalScript slide)
        {
            slide.next = next;
            slide.direction = new Vector3(0.1f, 0, 0);
        }
        Frames(20);
        for (int i = 0; i < taken; i++) player.addBonus(true);
        // Debug.Log writes to Console, so Console.Out is swapped for a StringWriter and restored
        // to capture the entry.
        TextWriter output = Console.Out;
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        goal.gameObject.SendMessage("OnTriggerEnter2D", player.GetComponent<Collider2D>());
        Console.SetOut(output);
        Assert.True(goal.GetComponent<AudioSource>().isPlaying);
        // Slot 0 is always true, from the completion entry. For example, exit 3 with one treasure
        // expects true, true, false in row 2.
        Assert.Equal(Enumerable.Range(0, 3).Select(i => i <= taken), Row(player, row));
        Assert.Contains("Level " + row + " Collectable 0 : True", log.ToString());
        Frames(50);
        Assert.Equal(level, Scene);
        if (exit == 1)
        {
            // The exit starts at x 3 and must reach x 8 after 50 frames, which is 0.1 per frame,
            // with the player carried along.
            Assert.Equal(8, goal.transform.position.x, 3);
            Assert.Equal(8, player.transform.position.x, 3);
        }
        // The scene is still unchanged after 50 frames; the change to the next scene must come
        // within 100 more.
        Frames(100);
        Assert.Equal(next, Scene);
    }
}
