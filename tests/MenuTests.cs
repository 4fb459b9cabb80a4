/*
 * Checks the menu scene, level 0. Canvas and MenuController buttons are pressed by name, GUI
 * buttons are clicked at screen points, and results are read from prefs, active flags, images,
 * Host.drawn and the console. Coins, diamonds, experience, owned cars and unlocked maps are all
 * PlayerPrefs ints, so tests seed them through Open or PlayerPrefs.SetInt before pressing. Each
 * scene load leaves the menu, so tests that load a level reopen level 0 before the next press.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Game;

public class MenuTests
{
    [Fact]
    public void MenuOpensWithPanelsHiddenSoundRestoredAndCoinsShown()
    {
        Open(0, ("soundOff", 1), ("TotalCoins", 1234));
        string[] hidden = { "scrollViewMaps", "BusShowRoom", "ExitPanel", "HelpPanel", "SongsPanel", "PakSongs", "scrollViewCars",
            "ShowRoom", "ShowRoomCamera", "pannelButton", "pannelForMode", "modes", "help", "showroom", "exit", "loading", "soundOff" };
        // "soundOff" here names a GameObject as well as a pref. With the pref at 1, the soundOff
        // object is expected hidden and soundOn shown.
        Assert.All(hidden, name => Assert.False(Active(name), name));
        Assert.True(Active("main") && Active("soundOn"));
        // A stored soundOff of 1 must mute on opening: the GUI sound button shows Sound_off, the
        // listener volume is 0 and C_audio is muted.
        Assert.Equal("Sound_off", Get<CanvasButtons>("Canvas").soundBtn.normal.background.name);
        Assert.Equal(0, AudioListener.volume);
        Assert.True(Get<AudioSource>("C_audio").mute);
        Assert.Equal("1234", Get<Text>("Text1").text);
        Assert.Equal("1234", Get<Text>("CoinsText").text);
    }

    [Fact]
    public void SoundTogglesFromTheGuiButtonAndTheMenuButtons()
    {
        Open(0);
        // The GUI button at 1100, 120 flips the pref, the volume and the button background
        // together, and a second click undoes all three.
        Run("click 1100 120");
        Assert.Equal((1, 0f, "Sound_off"), (Pref("soundOff"), AudioListener.volume, Get<CanvasButtons>("Canvas").soundBtn.normal.background.name));
        Run("click 1100 120");
        Assert.Equal((0, 1f, "Sound_on"), (Pref("soundOff"), AudioListener.volume, Get<CanvasButtons>("Canvas").soundBtn.normal.background.name));

        Run("press MenuController soundOFF");
        // After soundOFF the soundOn button is the visible one and C_audio is muted. soundON
        // reverses both.
        Assert.Equal((1, true, true, false), (Pref("soundOff"), Get<AudioSource>("C_audio").mute, Active("soundOn"), Active("soundOff")));
        Run("press MenuController soundON");
        Assert.Equal((0, false, false, true), (Pref("soundOff"), Get<AudioSource>("C_audio").mute, Active("soundOn"), Active("soundOff")));
    }

    [Fact]
    public void PlayLeadsToTheBusShowroomThenTheMapsAndBack()
    {
        Open(0);
        // One frame after the play click, the showroom must be open with the plain background
        // replacing the menu background.
        Run("click 300 340", "frames 1");
        Assert.True(Active("BusShowRoom") && Get<Image>("simpleBg").enabled);
        Assert.False(Get<Image>("MenuBg").enabled);
        Run("press Canvas ShowRoomNext");
        Assert.Equal((true, false), (Active("scrollViewMaps"), Active("BusShowRoom")));
        Run("press Canvas mapback");
        Assert.Equal((false, true), (Active("scrollViewMaps"), Active("BusShowRoom")));
        Run("press Canvas ShowBack");
        Assert.Equal((false, false, true), (Active("scrollViewMaps"), Active("BusShowRoom"), Get<Image>("MenuBg").enabled));
    }

    [Fact]
    public void MapChoiceStoresTheLanesAndOpensTheModes()
    {
        Open(0);
        // Each map stores its own NoOfLanes: playScene1 2, playScene2 1, playScene3 0. The driving
        // scene turns 0 into two lanes.
        foreach ((string map, int lanes) in new[] { ("playScene1", 2), ("playScene2", 1), ("playScene3", 0) })
        {
            Run("press Canvas ShowRoomNext", "press Canvas " + map);
            Assert.Equal((lanes, true, false), (Pref("NoOfLanes"), Active("pannelForMode"), Active("scrollViewMaps")));
            Run("press Canvas moodback");
            Assert.Equal((false, true), (Active("pannelForMode"), Active("scrollViewMaps")));
        }
    }

    [Fact]
    public void ModeChoiceStoresTheModeAndLoadsItsLevel()
    {
        // Each tuple names the object pressed, the button, the level it must load and the TwoWay
        // value it must store. Every mode must leave TimeBeat at 0.
        var modes = new[] { ("Canvas", "OneWay", 1, 0), ("Canvas", "TwoWay", 1, 1), ("Canvas", "Azadi", 2, 1), ("Canvas", "Sindh", 2, 1),
            ("Canvas", "KPK", 3, 1), ("Canvas", "Balochistan", 4, 1), ("MenuController", "punjab", 1, 1), ("MenuController", "iPunjab", 2, 1) };
        foreach ((string target, string mode, int level, int twoWay) in modes)
        {
            // A mode press loads a level, so each case starts from a fresh menu.
            Open(0);
            Run($"press {target} {mode}");
            Assert.Equal((level, twoWay, 0), (Application.loadedLevel, Pref("TwoWay"), Pref("TimeBeat")));
            // Finding the Bus confirms the driving scene was really built.
            Assert.NotNull(GameObject.Find("Bus"));
        }
        Open(0);
        Run("press Canvas Timebeat");
        // Timebeat loads level 1 with TimeBeat 1, and the test accepts either TwoWay value.
        Assert.Equal((1, 1), (Application.loadedLevel, Pref("TimeBeat")));
        Assert.Contains(Pref("TwoWay"), new[] { 0, 1 });
    }

    [Fact]
    public void CarShowroomShowsTheBuyButtonOfALockedCarAndPlaysAnOwnedOne()
    {
        Open(0);
        Run("press scrollViewCars SetActive true", "press pannelButton SetActive true", "press ShowRoom SetActive true", "page 2", "frames 20");
        // On page 2, with fresh prefs, only car 2's buy button is expected to show.
        Assert.Equal(new[] { false, true, false, false }, new[] { 1, 2, 3, 4 }.Select(car => Active("BuyCar" + car)));
        // PlayCar on a locked car must keep the car list open and the maps closed.
        Run("press Canvas PlayCar");
        Assert.Equal((false, true), (Active("scrollViewMaps"), Active("scrollViewCars")));

        Transform camera = Find("MainMenuCamera").transform;
        Assert.InRange(camera.position.x, -317.5f, -310f);
        // While page 2 shows, the camera is expected near x -314 with child 2 enlarged to 1.1 and
        // child 0 at 0.8.
        Assert.Equal(1.1f, camera.GetChild(2).localScale.x, 4);
        Assert.Equal(0.8f, camera.GetChild(0).localScale.x);

        PlayerPrefs.SetInt("Car2", 1);
        // Marking Car2 owned hides its buy button within one frame. PlayCar then stores EnableCar
        // 2 and moves on to the maps.
        Run("frames 1");
        Assert.False(Active("BuyCar2"));
        Run("press Canvas PlayCar");
        Assert.Equal((2, true, false, false), (Pref("EnableCar"), Active("scrollViewMaps"), Active("scrollViewCars"), Active("pannelButton")));

        PlayerPrefs.SetInt("Car4", 1);
        Run("press scrollViewCars SetActive true", "page 4", "press Canvas PlayCar");
        Assert.Equal((4, false), (Pref("EnableCar"), Active("scrollViewCars")));

        Run("press scrollViewCars SetActive true", "press Canvas backcar");
        Assert.Equal((false, false), (Active("scrollViewCars"), Active("ShowRoom")));
    }

    [Fact]
    public void CarsAreBoughtWithCoinsOrDiamondsAndRefusedWhenShort()
    {
        Open(0, ("TotalCoins", 25000), ("ExperirnceLevel", 9), ("TotalDaimonds", 100));
        Run("press Canvas UnclockCar1Coins", "press Canvas UnclockCar2Coins");
        // 25000 coins at level 9 buy car 1 for 10000, but car 2 is refused at that level. At level
        // 10 car 2 takes the remaining 15000, and the repeat press changes nothing.
        Assert.Equal((15000, 1, 0), (Pref("TotalCoins"), Pref("Car1"), Pref("Car2")));
        PlayerPrefs.SetInt("ExperirnceLevel", 10);
        Run("press Canvas UnclockCar2Coins", "press Canvas UnclockCar2Coins");
        Assert.Equal((0, 1), (Pref("TotalCoins"), Pref("Car2")));

        Run("press Canvas UnclockCar3Daimond", "press Canvas UnclockCar4Daimond");
        // 100 diamonds buy car 3 for 90, leaving 10, too few for car 4. 220 diamonds then buy car
        // 4 exactly, and the car 2 diamond press with 0 left changes nothing.
        Assert.Equal((10, 1, 0), (Pref("TotalDaimonds"), Pref("Car3"), Pref("Car4")));
        PlayerPrefs.SetInt("TotalDaimonds", 220);
        Run("press Canvas UnclockCar4Daimond", "press Canvas UnclockCar2Daimond");
        Assert.Equal((0, 1), (Pref("TotalDaimonds"), Pref("Car4")));
    }

    [Fact]
    public void MapsUnlockWithCoinsAndLevelAndTheirLockHides()
    {
        Open(0, ("TotalCoins", 400000), ("ExperirnceLevel", 20));
        Run("press Canvas ShowRoomNext");
        // Fresh prefs show the locks on maps 2, 3 and 4.
        Assert.True(Active("LockMap2") && Active("LockMap3") && Active("LockMap4"));
        Run("press Canvas Unlock2", "press Canvas Unlock4");
        // Map 2 costs 50000 (400000 to 350000), and map 4 is refused at level 20 even with coins
        // to spare. Map 3 then costs 100000, leaving 250000, and only the bought maps lose their
        // lock.
        Assert.Equal((350000, 1, 0), (Pref("TotalCoins"), Pref("UnlockScene2"), Pref("UnlockScene4")));
        Assert.Equal((false, true, true), (Active("LockMap2"), Active("LockMap3"), Active("LockMap4")));
        Run("press Canvas Unlock3");
        Assert.Equal((250000, false), (Pref("TotalCoins"), Active("LockMap3")));

        PlayerPrefs.SetInt("TotalCoins", 149999);
        PlayerPrefs.SetInt("ExperirnceLevel", 30);
        Run("press Canvas Unlock4");
        // Map 4 is still refused with 149999 coins at level 30, and its lock stays.
        Assert.Equal((149999, true), (Pref("TotalCoins"), Active("LockMap4")));
    }

    [Fact]
    public void CanvasHelpExitAndSongsPanels()
    {
        Open(0);
        Run("click 300 400", "frames 1");
        Assert.True(Active("HelpPanel"));
        // While the help panel from the GUI click at 300, 400 is open, the GUI play button is not
        // drawn. Closing help draws it again.
        Assert.DoesNotContain("button playBtn", Host.drawn);
        Run("press Canvas HelpNo");
        Assert.False(Active("HelpPanel"));
        Assert.Contains("button playBtn", Host.drawn);
        Run("click 300 460");
        Assert.True(Active("ExitPanel"));
        // After ExitNo closes the exit panel, Escape must open it again along with the exit screen
        // and hide main.
        Run("press Canvas ExitNo", "key Escape");
        Assert.Equal((true, true, false), (Active("ExitPanel"), Active("exit"), Active("main")));

        Run("press SongsPanel SetActive true", "press PakSongs SetActive true");
        Get<AudioSource>("Main Camera").enabled = false;
        Run("press Canvas SongsBack");
        // SongsBack hides both song panels and must switch the main camera's AudioSource back on
        // after the test disabled it.
        Assert.Equal((false, false, true), (Active("SongsPanel"), Active("PakSongs"), Get<AudioSource>("Main Camera").enabled));
        Assert.False(Player.Run("press Canvas ExitYes"));
    }

    [Fact]
    public void MenuControllerPanelsAndEscape()
    {
        Open(0);
        (string button, string shown)[] steps = { ("startbtn", "showroom"), ("busNext", "modes"), ("modeBCK", "showroom"),
            ("showroomBCK", "main"), ("HELP", "help"), ("helpback", "main"), ("exitbtn", "exit"), ("no", "main") };
        foreach ((string button, string shown) in steps)
        {
            Run("press MenuController " + button);
            // After each press exactly one of the five screens may be active, namely the one
            // paired with the button.
            Assert.Equal(new[] { shown }, new[] { "main", "exit", "showroom", "modes", "help" }.Where(Active));
        }
        // Escape on the showroom must not open the exit screen. On the main screen it must show
        // exit and hide main.
        Run("press MenuController startbtn", "key Escape");
        Assert.False(Active("exit"));
        Run("press MenuController showroomBCK", "key Escape");
        Assert.Equal((true, false), (Active("exit"), Active("main")));
        Assert.False(Player.Run("press MenuController yes"));
    }

    [Fact]
    public void StoreLinksOpenTheirUrls()
    {
        Open(0);
        string[] links = { "btnCycle", "btnChicken", "btnArcherShooter", "btnArmySoldier", "btnAnimalHunter", "btnMonsterAttack" };
        string output = Output(links.Select(link => "press Canvas " + link).Append("press MenuController rate").ToArray());
        // Only the console lines that open a store page count. The seven presses must give seven
        // different pages, the first for the first link and the last for rate.
        string[] opened = output.Split('\n').Where(line => line.StartsWith("OpenURL https://play.google.com/store/apps/details?id=")).ToArray();
        Assert.Equal(7, opened.Distinct().Count());
        Assert.Contains("id=com.example.bicycle.racing", opened[0]);
        Assert.Contains("id=com.example.busgame", opened[6]);
    }

    [Fact]
    public void QuitAndPauseScheduleTheReminder()
    {
        foreach (int level in new[] { 0, 1 })
        {
            Open(level);
            // In both scenes, pausing the app and quitting must each print reminder 1 due in 7200
            // s, and resuming must print none.
            Assert.Contains("LocalNotification 1 in 7200 s", Output("pause"));
            Assert.DoesNotContain("LocalNotification", Output("resume"));
            Assert.Contains("LocalNotification 1 in 7200 s", Output("quit"));
        }
    }
}
