/*
 * Checks the driving scene, level 1, through Game.Open, player commands and frame runs, reading
 * back objects found by name, prefs, Host.drawn and console output. Lane count, two-way traffic
 * and the timed mode reach the scene only as the PlayerPrefs ints NoOfLanes, TwoWay and TimeBeat,
 * so each test passes them to Open before the level loads. Open resets the time scale, volume,
 * quitting flag and swipe flag between runs.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Game;

public class LevelTests
{
    [Fact]
    public void LanesTrafficDirectionsAndRoadTexturesFollowTheChosenMap()
    {
        // Row i holds the expected reverse flag of each enabled lane when NoOfLanes is i, which
        // gives i + 2 lanes; for example NoOfLanes 1 with TwoWay 1 expects three lanes with only
        // the third reversed.
        bool[][] oneWay = { new bool[2], new bool[3], new bool[4] };
        bool[][] twoWay = { new[] { false, true }, new[] { false, false, true }, new[] { false, false, true, true } };
        for (int lanes = 0; lanes < 3; lanes++)
            for (int two = 0; two < 2; two++)
            {
                Open(1, ("NoOfLanes", lanes), ("TwoWay", two));
                SingleLineTraffic[] lines = Find("Bus").GetComponents<SingleLineTraffic>();
                // Bus carries four SingleLineTraffic components in a fixed order, and only the
                // first lanes + 2 are expected enabled; NoOfLanes 1 expects true, true, true,
                // false.
                Assert.Equal(Enumerable.Range(0, 4).Select(line => line < lanes + 2), lines.Select(line => line.enabled));
                Assert.Equal((two == 1 ? twoWay : oneWay)[lanes], lines.Take(lanes + 2).Select(line => line.reverse));
                // Each road material's texture name carries the lane count plus " t" for two-way,
                // so NoOfLanes 2 with TwoWay 1 expects "road texture 4 t" on all three materials.
                foreach (string road in new[] { "road texture", "road cracked texture", "snow road texture" })
                    Assert.Equal($"{road} {lanes + 2}{(two == 1 ? " t" : "")}", Resources.Load<Material>("Material/" + road).mainTexture.name);
            }
    }

    [Fact]
    public void TheBusDrivesOnTheCameraFollowsAndTheRoadIsRecycled()
    {
        Open(1);
        Transform bus = Find("Bus").transform;
        Run("frames 100");
        Assert.Equal(71, Get<PlayerControll>("Bus").speed);
        Transform camera = Find("FollowCamera").transform;
        // The follow camera is expected to trail the bus by 5 to 40 units along z.
        Assert.InRange(camera.position.z, bus.position.z - 40, bus.position.z - 5);
        Until(() => bus.position.z > 245);
        // Track pieces sit 238.5 apart, so the one at 715.5 is the third past z 0. Once the bus
        // passes 245 that piece must exist and be flagged used.
        GameObject ahead = All("Track(Clone)").Single(track => track.transform.position.z == 715.5f);
        Assert.True(ahead.GetComponent<Trackscript>().isUsed);
        Until(() => bus.position.z > 1200);
        // Past z 1200 the five pieces ahead of z 0 are expected at 715.5 through 1669.5, still
        // 238.5 apart, and the piece at 715.5 is no longer flagged used.
        Assert.Equal(new[] { 715.5f, 954f, 1192.5f, 1431f, 1669.5f }, All("Track(Clone)").Select(t => t.transform.position.z).Where(z => z > 0).OrderBy(z => z));
        Assert.False(ahead.GetComponent<Trackscript>().isUsed);
        Material road = Resources.Load<Material>("Material/road texture");
        float offset = road.mainTextureOffset.y;
        Run("frames 10");
        // Ten frames must move the road texture offset by 0.2 / 3, about 0.0667, wrapped into 0 to
        // 1 by Frac and compared to three decimals.
        Assert.Equal(SBS.Math.SBSMath.Frac(offset + 0.2f / 3), road.mainTextureOffset.y, 3);
    }

    [Fact]
    public void LanesChangeOneAPressByTapOrBySwipe()
    {
        Open(1, ("NoOfLanes", 2));
        Transform bus = Find("Bus").transform;
        Run("frames 80");
        // With NoOfLanes 2 the lanes are at -5.5, -2, 2 and 5.5. Taps at x 1000 step right and at
        // x 200 step left. The third tap checks that the bus stays in the outer lane 5.5 instead
        // of moving past it.
        foreach ((string input, float lane) in new[] { ("click 1000 400", 2f), ("click 1000 400", 5.5f), ("click 1000 400", 5.5f), ("click 200 400", 2f) })
        {
            Run(input, "frames 60");
            Assert.Equal(lane, bus.position.x, 0.2);
        }
        // In swipe mode the same left tap must leave the bus at 2, while each left swipe steps one
        // lane, stopping at -5.5.
        gamemanager.isswipe = true;
        Run("click 200 400", "frames 60");
        Assert.Equal(2f, bus.position.x, 0.2);
        foreach (float lane in new[] { -2f, -5.5f, -5.5f })
        {
            Run("swipe left", "frames 60");
            Assert.Equal(lane, bus.position.x, 0.2);
        }
        // The swipe flag is static, so it is cleared here as well as in Open.
        gamemanager.isswipe = false;
    }

    [Fact]
    public void TrafficSpawnsAheadInEachLaneAndReverseLanesComeTowardTheBus()
    {
        Open(1, ("NoOfLanes", 2), ("TwoWay", 1));
        float[] lanes = { -5.5f, -2, 2, 5.5f };
        GameObject[] Traffic() => Host.Objects().Where(o => o.GetComponent<AlwaysForward>() != null).ToArray();
        // Frames run until every lane has a car on its exact x, then each car is checked to be
        // over 200 units ahead of the bus.
        Until(() => lanes.All(x => Traffic().Any(car => car.transform.position.x == x)));
        GameObject[] cars = Traffic();
        Assert.All(cars, car => Assert.True(car.transform.position.z > Find("Bus").transform.position.z + 200));
        float[] before = cars.Select(car => car.transform.position.z).ToArray();
        Run("frames 10");
        for (int i = 0; i < cars.Length; i++)
            Assert.Equal(cars[i].transform.position.x > 0 ? -8 : 8, cars[i].transform.position.z - before[i], 1);

        // Past 100 s a lane of the script's default 10 can roll a range of 10; it must still spawn after that.
        Open(1);
        Get<SingleLineTraffic>("Bus").duration = 10;
        // With default prefs there are two lanes, and the left one is at x -3.
        int LeftLane() => Traffic().Count(car => car.transform.position.x == -3);
        // 5600 frames take the run past the 100 s of the comment above. The next 50 frames must
        // add a car in that lane without the game failing.
        Run("frames 5600");
        int spawned = LeftLane();
        Run("frames 50");
        Assert.True(LeftLane() > spawned && !gamemanager.gamefailed);
    }

    [Fact]
    public void PickupsSpawnOnTheirTimersAndBonusTimeOnlyInTimeBeat()
    {
        string[] pickups = { "Magnet", "Turbo", "Shield", "Truck", "BonusTime" };
        Open(1, ("TimeBeat", 1));
        Run("frames 1550");
        GameObject[] coins = All("Coin(Clone)").Concat(All("Coins(Clone)")).ToArray();
        Assert.NotEmpty(coins);
        Assert.All(pickups, pickup => Assert.NotEmpty(All(pickup + "(Clone)")));
        // Every pickup and coin spawned in the timed mode is expected at x 2 or -2 and beyond z
        // 1000.
        Assert.All(pickups.SelectMany(pickup => All(pickup + "(Clone)")).Concat(coins), spawned =>
            Assert.True(System.Math.Abs(spawned.transform.position.x) == 2 && spawned.transform.position.z > 1000, spawned.name));

        // Without the timed mode, 600 frames must still bring coins but never a BonusTime pickup.
        Open(1, ("TimeBeat", 0));
        Run("frames 600");
        Assert.Empty(All("BonusTime(Clone)"));
        Assert.NotEmpty(All("Coin(Clone)").Concat(All("Coins(Clone)")));
    }

    [Fact]
    public void ACoinPickupRaisesTheHudCoins()
    {
        Open(1);
        Transform bus = Find("Bus").transform;
        InstantiatePowerUps powerUps = Get<InstantiatePowerUps>("Bus");
        foreach (Transform pickup in new[] { powerUps.coins[0], powerUps.magnet })
        {
            // A coin and a magnet are placed in the middle of the road 20 units ahead. Enabling
            // each copy's powerUpsScript directly lets the pickups act without waiting for the
            // spawner.
            Transform spawned = (Transform)Object.Instantiate(pickup, new Vector3(0, 1, bus.position.z + 20), Quaternion.identity);
            spawned.GetComponent<powerUpsScript>().enabled = true;
        }
        Run("frames 60");
        // Collecting the one coin shows "1" in the HUD, and both copies must then be gone.
        Assert.Equal("1", Get<Text>("CoinText").text);
        Assert.Empty(All("Coin(Clone)").Concat(All("Magnet(Clone)")));
    }

    [Fact]
    public void AHitWithTrafficStopsTheBusAndTheResultsAddTheCoinsOnce()
    {
        Open(1, ("NoOfLanes", 1), ("TotalCoins", 100));
        // The static per-coin increment is set to 3, so the results screen shows " 3" and 100
        // stored coins become 103.
        powerUpsTrigger.coinsInc = 3;
        Until(() => gamemanager.gamefailed);
        PlayerControll bus = Get<PlayerControll>("Bus");
        Run("frames 1");
        // One frame after the crash the bus speed must have dropped to between 1 and 70.
        Assert.InRange(bus.speed, 1, 70);
        Until(() => Time.timeScale == 0, 100);
        Run("frames 10");
        // The results appear once the time scale hits 0, within 100 frames, and by then the bus
        // rigidbody must be kinematic.
        Assert.True(GUIManagerScript.showUI && bus.GetComponent<Rigidbody>().isKinematic);
        Assert.Contains("label ' 3'", Host.drawn);
        Assert.Equal(103, Pref("TotalCoins"));

        // Clicking 870, 300 restarts level 1 at full time scale with the results hidden and the
        // bus back near the start. A second crash must leave TotalCoins at 103.
        Run("click 870 300");
        Assert.Equal((1, 1f, false), (Application.loadedLevel, Time.timeScale, GUIManagerScript.showUI));
        Assert.True(Find("Bus").transform.position.z < 20);
        Until(() => Time.timeScale == 0);
        Assert.Equal(103, Pref("TotalCoins"));
        // Clicking 500, 300 on the results goes back to the menu scene, level 0.
        Run("click 500 300");
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void PauseResumeHomeAndRestart()
    {
        Open(1);
        AudioSource engine = Get<AudioSource>("Bus");
        Transform bus = Find("Bus").transform;
        // The click at 1160, 330 pauses the game. That must stop time, mute all audio, stop the
        // engine sound and draw the pause background, and 20 more frames must not move the bus.
        Run("frames 20", "click 1160 330");
        Assert.Equal((0f, 0f, true, false), (Time.timeScale, AudioListener.volume, gamemanager.gamepaused, engine.isPlaying));
        Assert.Contains("texture pauseBackground", Host.drawn);
        float z = bus.position.z;
        Run("frames 20");
        Assert.Equal(z, bus.position.z);
        Run("click 300 340");
        Assert.Equal((1f, 1f, false, true), (Time.timeScale, AudioListener.volume, gamemanager.gamepaused, engine.isPlaying));

        // Escape toggles the same pause on and off, and the second press must restore volume and
        // the engine sound.
        Run("key Escape");
        Assert.Equal((0f, true), (Time.timeScale, gamemanager.gamepaused));
        Run("key Escape");
        Assert.Equal((1f, false, 1f, true), (Time.timeScale, gamemanager.gamepaused, AudioListener.volume, engine.isPlaying));

        // From the pause screen, 660, 340 goes home at time scale 1, and 980, 340 reloads level 1
        // unpaused with the bus back at the start.
        Run("click 1160 330", "click 660 340");
        Assert.Equal((0, 1f), (Application.loadedLevel, Time.timeScale));
        Open(1);
        Run("frames 50", "click 1160 330", "click 980 340");
        Assert.Equal((1, 1f, false), (Application.loadedLevel, Time.timeScale, gamemanager.gamepaused));
        Assert.True(Find("Bus").transform.position.z < 20);
    }

    [Fact]
    public void TheHornPlaysOncePerEightAndAHalfSeconds()
    {
        Open(1);
        AudioSource horn = Get<AudioSource>("BusHorn");
        Run("press GUI HORN");
        Assert.True(horn.isPlaying);
        horn.Stop();
        // A second horn press 400 frames after the first must not play the horn. One 430 frames
        // after the first must play it.
        Run("frames 400", "press GUI HORN");
        Assert.False(horn.isPlaying);
        Run("frames 30", "press GUI HORN");
        Assert.True(horn.isPlaying);
    }

    [Fact]
    public void ThePlayerShowsTheLevelAfterTheReadmeExample()
    {
        Open(0);
        // Goes from the menu through play, the showroom, map playScene2 (NoOfLanes 1) and the
        // TwoWay mode, drives 300 frames, changes lane and prints the state before and after
        // pausing with Escape.
        string shown = Output("click 300 340", "press Canvas ShowRoomNext", "press Canvas playScene2", "press Canvas TwoWay",
            "frames 300", "click 1000 400", "frames 20", "show", "key Escape", "show");
        Assert.Contains("level 1, time scale 1", shown);
        Assert.Contains("Track(Clone) (0.0, 0.0, 715.5)", shown);
        Assert.Contains("prefs: NoOfLanes=1", shown);
        Assert.Contains("texts: CoinText '0'", shown);
        Assert.Contains("drawn: texture pauseBackground", shown);
    }
}
