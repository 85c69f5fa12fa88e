/*
 * Plays level 1 through the Play helper, which starts a fresh game and taps into level 1, then
 * sends more commands and checks the printed output, the drawn screen, scene objects and the
 * static fields on cameraScript and mainMenu. The clock starts at 60 and ends the game at zero.
 * Most tests read cameraScript.GameTime to show when the clock counts: it runs in play, stops
 * while paused and stops once the level is cleared.
 */
using UnityEngine;
using Xunit;

public class LevelTests
{
    [Fact]
    public void ClockCountsDownAndCameraFollowsWithMusic()
    {
        string said = Play.Level1();
        Assert.Contains("play bdSound loop", said);
        Assert.Contains("label \"01:00\"", Play.Screen);
        Play.Then("wait 1");
        Assert.Contains("label \"00:59\"", Play.Screen);
        // The drag moves the stick from y 600 to 500 for one second, which should drive the car to
        // z 3.
        Play.Then("hold 300 600", "hold 300 500", "wait 1", "release");
        Vector3 car = Play.Find("car work").position;
        Transform camera = Play.Find("Main Camera");
        Assert.Equal(3, car.z, 3);
        // The camera must trail the car by 12 units in z, sit 5 above it and keep a fixed pitch of
        // 8.27 degrees.
        Assert.Equal(car.z - 12, camera.position.z, 3);
        Assert.Equal(car.y + 5, camera.position.y, 3);
        Assert.Equal(8.27, camera.eulerAngles.x, 2);
    }

    [Fact]
    public void ClockShowsTwoDigitSeconds()
    {
        // After 54.5 seconds, 60 − 54.5 = 5.5 seconds remain, which shows as whole seconds with a
        // leading zero: 00:05.
        Play.Level1("wait 54.5");
        Assert.Contains("label \"00:05\"", Play.Screen);
    }

    [Fact]
    public void PauseFreezesTimeAndOffersResumeRestartMenu()
    {
        Play.Level1("wait 1", "tap 1195 703", "wait 2");
        Assert.Equal(0, Time.timeScale);
        // One second of play before the pause plus two paused seconds leaves 59, so the paused
        // time never counted.
        Assert.Equal(59, cameraScript.GameTime, 3);
        Assert.NotNull(GameObject.Find("chartBoost"));
        Assert.Contains("texture LevelPausedTexture", Play.Screen);
        Play.Then("tap 967 476", "wait 1");
        // After resuming, one more second brings the clock from 59 to 58.
        Assert.Equal(58, cameraScript.GameTime, 3);
        Assert.Null(GameObject.Find("chartBoost"));
        Play.Then("tap 1195 703", "tap 631 476");
        Assert.Equal(1, Application.loadedLevel);
        // Restarting from the pause menu reloads level 1, sets the clock back to 60 and unfreezes
        // time.
        Assert.Equal(60, cameraScript.GameTime);
        Assert.Equal(1, Time.timeScale);
        Play.Then("tap 1195 703", "tap 321 476");
        Assert.Equal(0, Application.loadedLevel);
        Assert.Equal(1, mainMenu.ScreenNo);
    }

    [Fact]
    public void NoStickInputMovesTheCarOrBallWhilePaused()
    {
        // The car has already hit the ball before the pause, so any later movement could only come
        // from the stick.
        Play.Level1("hit Sphere car work", "tap 1195 703", "hold 300 600", "hold 300 500", "wait 1");
        Assert.Equal(0, Play.Find("car work").position.z);
        Assert.Equal(0, Play.Find("Sphere").rigidbody.velocity.z);
    }

    [Fact]
    public void ClockRunOutShowsGameOverWithAdsAndFailSoundOnce()
    {
        // The clock crosses zero during the second wait, and the counts below check that the
        // game-over sound and ad start print only once.
        string said = Play.Level1("wait 59.5", "wait 1");
        Assert.Contains("texture gmeOverTexture", Play.Screen);
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(1, Play.Count(said, "play levelFailure"));
        Assert.Equal(1, Play.Count(said, "ad: start YOUR_HEYZAP_PUBLISHER_ID"));
        Assert.Contains("ad: interstitial show default", said);
        Assert.Contains("ad: video fetch default", said);
        Play.Then("tap 421 476");
        Assert.Equal(0, Application.loadedLevel);
        Assert.Equal(1, mainMenu.ScreenNo);
    }

    [Fact]
    public void WaterAndCarInCarturnEndTheGameButTheBallInCarturnDoesNot()
    {
        // The ball entering carturn must leave the clock at 60 with no game over.
        Play.Level1("enter carturn Sphere");
        Assert.Equal(60, cameraScript.GameTime);
        Play.Then("enter carturn car work");
        Assert.Contains("texture gmeOverTexture", Play.Screen);
        Play.Then("tap 750 469");
        Assert.Equal(60, cameraScript.GameTime);
        Play.Then("hit water car work");
        Assert.Contains("texture gmeOverTexture", Play.Screen);
    }

    [Fact]
    public void BallInHoleClearsLevelAndNextOpensTheNext()
    {
        // Holing the ball at 57.5 seconds left stops the clock, so the three seconds after it
        // leave GameTime unchanged. The score is the whole part, 57.
        string said = Play.Level1("wait 2.5", "hit hole Sphere", "wait 3");
        Assert.Contains("play holeSound", said);
        Assert.Equal(1, Play.Count(said, "play levelCleared2"));
        Assert.Contains("label \"SCORE: 57\"", Play.Screen);
        Assert.Equal(57, PlayerPrefs.GetFloat("Level1_high_score"));
        Assert.Equal(57.5, cameraScript.GameTime, 3);
        Play.Then("tap 977 481");
        Assert.Equal(2, Application.loadedLevel);
        Assert.Equal("on", PlayerPrefs.GetString("2"));
    }

    [Fact]
    public void BestScoreIsReplacedOnlyWhenBeaten()
    {
        // The first clear stores 57 and unlocks level 2. The next tap restarts level 1.
        Play.Level1("wait 2.5", "hit hole Sphere", "tap 648 481");
        Assert.Equal("on", PlayerPrefs.GetString("2"));
        // 60 − 5.5 = 54.5 gives a score of 54, which is below 57, so the stored best stays and the
        // label shows it.
        Play.Then("wait 5.5", "hit hole Sphere");
        Assert.Contains("label \"HIGHSCORE: 57\"", Play.Screen);
        Assert.Equal(57, PlayerPrefs.GetFloat("Level1_high_score"));
        // Holing right after a restart scores 60, which beats 57 and replaces it.
        Play.Then("tap 648 481", "hit hole Sphere");
        Assert.Equal(60, PlayerPrefs.GetFloat("Level1_high_score"));
    }

    [Fact]
    public void NextFromLevelSixReturnsToLevelSelect()
    {
        Play.Fresh("tap 577 539");
        // Level 6 is unlocked in the preferences before its button is tapped.
        PlayerPrefs.SetString("6", "on");
        Play.Then("tap 877 533", "hit hole Sphere", "tap 977 481");
        Assert.Equal(0, Application.loadedLevel);
        Assert.Equal(1, mainMenu.ScreenNo);
    }
}
