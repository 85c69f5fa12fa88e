/*
 * Drives the title menu from a fresh game with taps and the back key. Each test checks
 * mainMenu.ScreenNo, the stored preferences, what was drawn and what was printed, so sounds and
 * URL opens can be asserted by their printed lines.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
    [Fact]
    public void PlayOpensLevelSelectWithClick()
    {
        string said = Play.Fresh("tap 577 539");
        Assert.Equal(1, mainMenu.ScreenNo);
        Assert.Contains("texture levelScreen", Play.Screen);
        Assert.Contains("play menu_click_sound", said);
    }

    [Fact]
    public void MusicToggleStopsAndStartsMenuMusic()
    {
        // Storing 1 under "music" turns music off and stops it. A second tap stores 0 and starts
        // the loop again.
        string said = Play.Fresh("tap 420 720");
        Assert.Equal(1, PlayerPrefs.GetInt("music"));
        Assert.Contains("stop bdSound", said);
        said = Play.Then("tap 420 720");
        Assert.Equal(0, PlayerPrefs.GetInt("music"));
        Assert.Contains("play bdSound loop", said);
    }

    [Fact]
    public void SoundOffSilencesClickHoleFailAndEngine()
    {
        // With "sound" set to 1, a whole run through level select, driving, holing, restart and
        // water must print no effect sounds.
        Play.Fresh("tap 545 720");
        Assert.Equal(1, PlayerPrefs.GetInt("sound"));
        string said = Play.Then("tap 577 539", "tap 367 343", "hold 300 600", "hold 300 500", "release",
            "hit hole Sphere", "wait 3", "tap 648 481", "hit water car work");
        // The label shows up in the printed output because the ball is holed with the full 60
        // seconds left.
        Assert.Contains("label \"SCORE: 60\"", said);
        Assert.Contains("texture gmeOverTexture", Play.Screen);
        Assert.DoesNotContain("menu_click_sound", said);
        Assert.DoesNotContain("hitSound", said);
        Assert.DoesNotContain("holeSound", said);
        Assert.DoesNotContain("levelCleared2", said);
        Assert.DoesNotContain("levelFailure", said);
    }

    [Fact]
    public void InfoPanelClosesOnAnyTap()
    {
        Play.Fresh("tap 675 720");
        Assert.Equal(4, mainMenu.ScreenNo);
        Assert.Contains("button style 46", Play.Screen);
        // The tap lands far from the panel's button and still closes it.
        Play.Then("tap 5 795");
        Assert.Equal(0, mainMenu.ScreenNo);
    }

    [Fact]
    public void MoreGamesOpensStorePage()
    {
        Assert.Contains("open url https://play.google.com/store/apps/developer?id=", Play.Fresh("tap 805 720"));
    }

    [Fact]
    public void LevelSelectOpensLevelOneAndBackReturnsToTitle()
    {
        Play.Fresh("tap 577 539", "tap 185 679");
        Assert.Equal(0, mainMenu.ScreenNo);
        Play.Then("tap 577 539", "tap 367 343");
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void LockedLevelShowsLockAndLoadsNothingUntilUnlocked()
    {
        // Level 2 starts locked, so its button draws the lock texture, shows no style 11 button
        // and loads no scene.
        Play.Fresh("tap 577 539", "tap 622 343");
        Assert.Equal(0, Application.loadedLevel);
        Assert.Contains("texture lockScreenTexture (540, 280, 170, 128)", Play.Screen);
        Assert.DoesNotContain("button style 11", Play.Screen);
        PlayerPrefs.SetString("2", "on");
        Play.Then("tap 622 343");
        Assert.Equal(2, Application.loadedLevel);
    }

    [Fact]
    public void BackKeyOpensQuitPromptNoReturnsYesQuits()
    {
        // The extra wait gives the game a frame to handle the back key.
        Play.Fresh("back", "wait 0");
        Assert.Equal(3, mainMenu.ScreenNo);
        Assert.Contains("button style 38", Play.Screen);
        Play.Then("tap 722 550");
        Assert.Equal(0, mainMenu.ScreenNo);
        // A second back reopens the prompt, and choosing yes must print quit exactly once.
        string said = Play.Then("back", "tap 438 547");
        Assert.Equal(1, Play.Count(said, "quit"));
        Assert.True(Host.Quitting);
    }
}
