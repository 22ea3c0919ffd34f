/*
 * Checks the bird's waypoint loop and the BirdMovement freeze in a Duck scene, and the
 * interstitial cycle of Adds against the ad stub.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class BirdAndAdsTests : Play
{
    [Fact]
    public void ABirdFliesToWaypointsOneTwoThreeAndOneAgainTurningTowardEach()
    {
        Open("Duck", 0);
        var bird = Placed("Bird");
        var reached = new List<int>();
        for (int frame = 0; frame < 600 && reached.Count < 4; frame++)
        {
            Frames(1);
            for (int point = 1; point <= 3; point++)
            {
                var toPoint = Placed("Waypoint" + point).position - bird.position;
                // A waypoint counts when the bird is within 3 units of it on x and z, and a repeat
                // of the last one is ignored so that one arrival is not counted twice.
                if (Math.Abs(toPoint.x) <= 3 && Math.Abs(toPoint.z) <= 3 && (reached.Count == 0 || reached[^1] != point))
                {
                    reached.Add(point);
                    var length = MathF.Sqrt(toPoint.x * toPoint.x + toPoint.y * toPoint.y + toPoint.z * toPoint.z);
                    var forward = bird.forward;
                    // The cosine between the heading and the direction to the waypoint must exceed
                    // 0.95, which is about 18 degrees.
                    Assert.True((forward.x * toPoint.x + forward.y * toPoint.y + forward.z * toPoint.z) / length > 0.95f);
                }
            }
        }
        Assert.Equal(new[] { 1, 2, 3, 1 }, reached);
    }

    [Fact]
    public void BirdsStandStillWhileBirdMovementIsOff()
    {
        BirdScript.BirdMovement = false;
        Open("Duck", 50);
        Assert.Equal("(150, 40, 300)", Placed("Bird").position.ToString());
    }

    [Fact]
    public void AddsShowsTheLoadedInterstitialAndLoadsTheNext()
    {
        Adds.instance.ShowAdmobInterstitialAd();
        // Each show uses up the loaded ad and requests another, so both calls print.
        Adds.instance.ShowAdmobInterstitialAd();
        Assert.Equal(2, Printed("AdMob: interstitial example-interstitial shown"));
    }

    [Fact]
    public void AddsShowsNothingWhileNoInterstitialHasLoaded()
    {
        // Without an ad unit id the stub never loads, so nothing is printed.
        new GameObject("Adds without an ad unit").AddComponent<Adds>().ShowAdmobInterstitialAd();
        Assert.Equal(0, Printed("AdMob"));
    }
}
