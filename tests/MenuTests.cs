/*
 * The menu, level select and credits scripts are driven by calling their button methods directly
 * or through SendMessage, and the active scene is checked after each call. The music tests check
 * that one music object survives scene loads and that a duplicate does not.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static Program;

public class MenuTests : SceneTest
{
    [Fact]
    public void MenuButtonsQuitShowCreditsAndPlay()
    {
        scripteMenu menu = Add<scripteMenu>("Canvas");
        // In the stub, Quit only sets quitRequested, so no scene changes here.
        menu.quitGame();
        Assert.True(Application.quitRequested);
        menu.showCredits();
        Assert.Equal("credit", Scene);
        // A new menu is needed because the load to credit destroyed the first Canvas, which was
        // not kept.
        Add<scripteMenu>("Canvas").launchGame();
        Assert.Equal("map", Scene);
    }

    [Fact]
    public void AnyKeyOnTheCreditsReturnsToTheMainMenu()
    {
        SceneManager.LoadScene("credit");
        Add<scriptCredit>("Credits");
        Frames(3);
        Assert.Equal("credit", Scene);
        // Press holds a key for one frame only, and the first three frames had no key down.
        Input.Press("space");
        Frames(1);
        Assert.Equal("menuPrincipal", Scene);
    }

    /// <summary>
    /// These cases expect toLevel2 to open Level3 and toLevel3 to open Level2.
    /// </summary>
    [Theory]
    [InlineData("toLevel1", "Level1")]
    [InlineData("toLevel2", "Level3")]
    [InlineData("toLevel3", "Level2")]
    public void LevelButtonRemovesTheMenuMusicAndLoadsItsLevel(string button, string level)
    {
        musMenu music = Add<musMenu>("Audio Source");
        SceneManager.LoadScene("map");
        Add<selectLevel>("Map").gameObject.SendMessage(button, null);
        Assert.Equal(level, Scene);
        Assert.True(music == null);
    }

    [Fact]
    public void MusicIsKeptAloneAcrossScenesAndReplacedOnceDestroyed()
    {
        Music<musMenu>();
        Music<musicScript>();
    }

    static void Music<T>() where T : MonoBehaviour, new()
    {
        // Reset clears every kept flag, so nothing from the musMenu run remains when musicScript
        // runs.
        PlayerLoop.Reset("menuPrincipal");
        T music = Add<T>("Audio Source");
        SceneManager.LoadScene("map");
        // A second copy added after the load must be gone while the first survives. Once the first
        // is destroyed, a new one must survive the next load.
        T copy = Add<T>("Audio Source");
        Assert.True(music != null);
        Assert.True(copy == null);
        UnityEngine.Object.Destroy(music.gameObject);
        T next = Add<T>("Audio Source");
        SceneManager.LoadScene("Level1");
        Assert.True(next != null);
    }

    [Fact]
    public void MapShowsTheCollectedTreasuresAfter120Frames()
    {
        PlayerScript player = NewPlayer("Player", true);
        player.addBonus(true);
        player.debugBonus();
        bool[,] saved = player.getCollectable();
        // The collection saved by debugBonus must outlive the Reset that destroys the player.
        PlayerLoop.Reset("map");
        NewMap();
        // The treasure objects exist from NewMap, but Find must not return them until frame 120.
        Frames(119);
        Assert.Null(GameObject.Find("sp_chariot1"));
        Frames(1);
        Assert.NotNull(GameObject.Find("sp_chariot1"));
        Assert.Null(GameObject.Find("sp_gemme_bleu1"));
        for (int level = 0; level < 3; level++)
        {
            // Row index level maps to the name suffix level + 1.
            Assert.Equal(saved[level, 0], GameObject.Find("sp_chariot" + (level + 1)) != null);
            Assert.Equal(saved[level, 1], GameObject.Find("sp_gemme_bleu" + (level + 1)) != null);
            Assert.Equal(saved[level, 2], GameObject.Find("sp_gemme_rose" + (level + 1)) != null);
        }
    }
}
