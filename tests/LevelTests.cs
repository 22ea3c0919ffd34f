/*
 * Plays the four bird levels through the host and checks the start state, the wave clock,
 * score-driven waves, pause and Escape handling, the end-of-level menus and the video revive. The
 * checks mostly rest on what the HUD drew and what PlayerPrefs hold. Each scene load prints a
 * "Scene:" line and each interstitial an "AdMob" line, and several tests count these.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class LevelTests : Play
{
    [Fact]
    public void ALevelStartsAtWaveOneWithTheObjectiveShownForFiveSeconds()
    {
        // These are stale values from an earlier play, which the level start is expected to reset
        // to wave 1, score 0 and unpaused sound.
        PlayerPrefs.SetInt("WavePoints", 3);
        PlayerPrefs.SetInt("CurrentScore", 9);
        PlayerPrefs.SetString("Sound", "enabled");
        AudioListener.pause = true;
        Open("Duck", 240);
        Assert.Equal(1, PlayerPrefs.GetInt("WavePoints"));
        Assert.Equal(0, PlayerPrefs.GetInt("CurrentScore"));
        Assert.False(AudioListener.pause);
        Assert.Equal("Wave1", ActiveWaves());
        Assert.Equal("(147, 33, 260)", Placed("Main Camera").position.ToString());
        Assert.True(Drew("HUD/DuckText"));

        // The objective is still drawn at frame 240 and gone by frame 260, when the pause button
        // appears.
        Frames(20);
        Assert.False(Drew("HUD/DuckText"));
        Assert.True(Drew("HUD/pause-08"));
    }

    [Theory]
    [InlineData("Pigeon", "(156, 22, 274)", "HUD/PigonText")]
    [InlineData("Seagull", "(197, 21, 246)", "HUD/SeagullText")]
    [InlineData("Crow", "(197, 21, 246)", "HUD/CrowText")]
    public void TheCameraAndObjectiveFollowTheLevel(string level, string camera, string objective)
    {
        Open(level, 1);
        Assert.Equal(camera, Placed("Main Camera").position.ToString());
        Assert.True(Drew(objective));
    }

    /// <summary>
    /// Only "enabled" unpauses; any other value, or no saved value, leaves audio paused.
    /// </summary>
    [Theory]
    [InlineData("muted")]
    [InlineData(null)]
    public void SoundIsPausedUnlessEnabled(string sound)
    {
        if (sound != null)
        {
            PlayerPrefs.SetString("Sound", sound);
        }
        Open("Duck", 1);
        Assert.True(AudioListener.pause);
    }

    [Fact]
    public void AfterTheIntroTheHudCountsTheWaveClockDown()
    {
        Open("Duck", 300);
        Assert.Equal(new[] { "0/2", "0", "1", "00:50" }, Labels());
        // 100 frames take the clock from 00:50 to 00:48, one clock second per 50 frames.
        Frames(100);
        Assert.Equal("00:48", Labels()[3]);
    }

    [Fact]
    public void TheClockAtZeroEndsTheGameAndFreezesTime()
    {
        // 2740 frames leave one second on the clock, and 20 more run it out.
        Open("Duck", 2740);
        Assert.Equal("00:01", Labels()[3]);
        Frames(20);
        Assert.True(GameGUI.isGameOver);
        Assert.Equal(0, Time.timeScale);
        Assert.True(Drew("HUD/game_lose-08"));
    }

    [Fact]
    public void ScoreThresholdsStartTheNextWaveOneAFrame()
    {
        Open("Duck", 260);
        // A score of 70 passes several thresholds, yet the wave advances only one step per frame:
        // wave 2 after one frame and wave 5 after four more, with the camera moving each time.
        PlayerPrefs.SetInt("CurrentScore", 70);
        Frames(1);
        Assert.Equal(2, PlayerPrefs.GetInt("WavePoints"));
        Assert.Equal("Wave2", ActiveWaves());
        Assert.Equal("(170, 26, 252)", Placed("Main Camera").position.ToString());

        Frames(4);
        Assert.Equal(5, PlayerPrefs.GetInt("WavePoints"));
        Assert.Equal("Wave5", ActiveWaves());
        Assert.Equal("(174, 28, 243)", Placed("Main Camera").position.ToString());
        Assert.Equal(new[] { "0/6", "70", "5", "01:45" }, Labels());
        Assert.Equal(70, PlayerPrefs.GetInt("TotalCash"));
    }

    [Fact]
    public void AScoreOnAThresholdStaysInItsWaveAndTotalCashKeepsTheBest()
    {
        // A score of 20 sits on a threshold and stays in wave 2, and TotalCash keeps its larger
        // earlier value of 100.
        PlayerPrefs.SetInt("TotalCash", 100);
        Open("Duck", 260);
        PlayerPrefs.SetInt("CurrentScore", 20);
        Frames(5);
        Assert.Equal(2, PlayerPrefs.GetInt("WavePoints"));
        Assert.Equal(100, PlayerPrefs.GetInt("TotalCash"));
    }

    [Fact]
    public void ThePauseButtonOrEscapePausesAndResumeOrEscapeGoesOn()
    {
        Open("Duck", 260);
        Press("HUD/pause-08");
        // The clock still reads 00:50 after 100 paused frames, so the wave clock does not run
        // while paused.
        Frames(100);
        Assert.True(Drew("HUD/popup-08"));
        Press("HUD/resume_btn-08");
        Frames(1);
        Assert.Equal("00:50", Labels()[3]);

        Escape();
        Assert.True(GameGUI.isPause);
        Assert.Equal(1, Printed("AdMob: interstitial"));
        Escape();
        Assert.False(GameGUI.isPause);
    }

    [Fact]
    public void EscapeIsIgnoredDuringTheIntroAndAtGameOver()
    {
        Open("Duck", 100);
        Escape();
        Assert.False(GameGUI.isPause);
        Frames(2660);
        Assert.True(GameGUI.isGameOver);
        Escape();
        Assert.False(GameGUI.isPause);
        Assert.Equal(0, Printed("AdMob"));
    }

    [Theory]
    [InlineData("Duck", "Pigeon")]
    [InlineData("Pigeon", "Seagull")]
    [InlineData("Seagull", "Crow")]
    [InlineData("Crow", "Crow")]
    public void NextAfterALevelIsCompleteLoadsTheNextBird(string level, string next)
    {
        Open(level, 260);
        GameGUI.isLevelComplete = true;
        Frames(1);
        Press("HUD/next_btn-08");
        Assert.Equal(next, Application.loadedLevelName);
        // Crow has no next level: it stays loaded with no second "Scene:" line, yet the ad is
        // still shown.
        Assert.Equal(level == next ? 1 : 2, Printed("Scene: "));
        Assert.Equal(1, Printed("AdMob: interstitial"));
    }

    [Theory]
    [InlineData("pause")]
    [InlineData("complete")]
    [InlineData("game over")]
    public void RestartReloadsTheLevelAndMainMenuLeavesItEachWithAnAd(string menu)
    {
        Open("Duck", 260);
        ShowMenu(menu);
        Press("HUD/replay_btn-08");
        Frames(260);
        Assert.True(Drew("HUD/pause-08"));
        ShowMenu(menu);
        Press("HUD/menu_btn-08");
        Assert.Equal("MainMenu", Application.loadedLevelName);
        // Each menu's main-menu button must leave timeScale at 1, including after game over froze
        // it at 0.
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(2, Printed("Scene: Duck"));
        Assert.Equal(2, Printed("AdMob: interstitial"));
    }

    [Fact]
    public void ReviveWithAWatchedVideoGoesOnWithSixtySeconds()
    {
        Advertisement.ready = true;
        Open("Duck", 2760);
        Press("HUD/re_btn-08");
        // With a finished video the game goes on, and 76 frames later the clock reads 00:59.
        Frames(76);
        Assert.False(GameGUI.isGameOver);
        Assert.Equal("00:59", Labels()[3]);
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void ReviveWithASkippedOrFailedVideoBringsTheMenuBack(bool videoReady)
    {
        Advertisement.ready = videoReady;
        Advertisement.viewerEnds = ShowResult.Skipped;
        Open("Duck", 2760);
        Press("HUD/re_btn-08");
        // A skipped video and a failed one, when no video is ready, both leave the game-over menu
        // up.
        Frames(1);
        Assert.True(GameGUI.isGameOver);
        Assert.True(Drew("HUD/game_lose-08"));
    }

    static void ShowMenu(string menu)
    {
        if (menu == "pause")
        {
            Press("HUD/pause-08");
        }
        else if (menu == "complete")
        {
            GameGUI.isLevelComplete = true;
            Frames(1);
        }
        else
        {
            // After the 260 opening frames, 2500 more run the clock out.
            Frames(2500);
        }
    }
}
