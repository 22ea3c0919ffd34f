/*
 * Opens the bird selection scene for one frame through the Play base, whose constructor resets the
 * shared static state before each test. Each test then checks the printed lines, stored prefs,
 * drawn textures or the level loaded after a press.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class SelectionTests : Play
{
    [Fact]
    public void OpeningShowsAnAdUnlocksEveryBirdAndTheDuckPictureLoadsDuck()
    {
        Open("BirdSelection", 1);
        Assert.Equal(1, Printed("AdMob: interstitial example-interstitial shown"));
        Assert.Equal(5, PlayerPrefs.GetInt("Level"));
        Assert.Contains(("DrawTexture", "BG", new Rect(0, 0, 1280, 720)), Engine.drawn);
        Assert.True(Drew("backBtn"));
        Assert.False(Drew("LoadingTex"));

        // Press clicks the centre of the picture's last drawn rect and runs one frame, so the
        // loading texture must already appear in that same frame.
        Press("Bird Selection/duck-08");
        Assert.Equal(1, Printed("Sound: click"));
        Assert.True(Drew("LoadingTex"));
        Assert.Equal("Duck", Application.loadedLevelName);
    }

    [Theory]
    [InlineData("Pigeon", "Bird Selection/pigeon-08")]
    [InlineData("Seagull", "Bird Selection/seagull-08")]
    [InlineData("Crow", "Bird Selection/crow-08")]
    public void EachPictureIsTheButtonOfItsBird(string level, string picture)
    {
        Open("BirdSelection", 1);
        Press(picture);
        Assert.Equal(level, Application.loadedLevelName);
    }

    [Fact]
    public void AReadyUnityAdIsShownInsteadOfAdMob()
    {
        // This is set before Open because the ad is picked in the opening frame; the base
        // constructor sets it back to false for other tests.
        Advertisement.ready = true;
        Open("BirdSelection", 1);
        Assert.Equal(1, Printed("Unity Ads: video shown"));
        // This counts every printed line containing AdMob, so any AdMob output at all fails the
        // test.
        Assert.Equal(0, Printed("AdMob"));
    }

    [Fact]
    public void BackLoadsTheMainMenu()
    {
        Open("BirdSelection", 1);
        Press("backBtn");
        Assert.Equal("MainMenu", Application.loadedLevelName);
    }
}
