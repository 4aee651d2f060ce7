// One test a job of the menus, through the real scripts wired as the example wires its scene, then the branches
// that the jobs rest on. Each test starts from a clean engine; they share the console and the engine, so run one at a time.
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// xUnit makes a new instance for each test, so the constructor's reset runs before every test.
/// </summary>
public class JobTests
{
    /// <summary>
    /// Debug.Log writes through Console.WriteLine, so this captures everything the scripts and the
    /// engine log.
    /// </summary>
    readonly StringWriter output = new StringWriter();

    public JobTests()
    {
        // Reset clears objects, scheduled calls, keys, time, the loaded scene name and the prefs
        // held in memory. Without it, objects from earlier tests would still get frames. DeleteAll
        // sets an empty dictionary rather than null, so any PlayerPrefs.txt left over is not read
        // afterwards. selectionLevel.currentlvl is static and is not reset.
        Engine.Reset();
        // The output is captured before Build runs, so the "hidden" lines that Build logs are part
        // of it too.
        Console.SetOut(output);
    }

    /// <summary>
    /// Follows the example's order: build, run the first frame, then run the commands. Prefs and
    /// timeScale set before calling this are already in place when the first frame runs.
    /// </summary>
    static void Start(params string[] commands)
    {
        // The two-letter text lets the typewriter test watch it grow one letter at a time.
        Scene.Build("Go");
        Engine.Frame();
        foreach (var command in commands) Scene.Run(command);
    }

    static mainmenu Menu => Scene.Get<mainmenu>("mainmenu");
    static selectionLevel Levels => Scene.Get<selectionLevel>("selectionLevel");
    static storescreen Store => Scene.Get<storescreen>("storescreen");

    [Fact]
    public void SceneStartAsksForEachScriptsAd()
    {
        // These objects are made without Build, so only these three scripts get the frame. The
        // expected output is compared exactly.
        new GameObject("a").AddComponent<ChaPing1001>();
        new GameObject("b").AddComponent<Chaping1002>();
        new GameObject("c").AddComponent<ChaiPing1001>();
        Engine.Frame();
        Assert.Equal("ad 1001 would show\nad 1002 would show\n", output.ToString());
    }

    [Fact]
    public void FirstLaunchShowsSkipButtonTenSecondsLater()
    {
        // The scale is changed before the first frame, and the test expects it to be back at 1
        // afterwards.
        Time.timeScale = 0.5f;
        Start("wait 9.9");
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
        Assert.Equal(1, PlayerPrefs.GetInt("FirstTime"));
        Assert.Contains("ad 1002 would show", output.ToString());
        Assert.False(Menu.skipButton.activeSelf);
        // After 9.9 plus 0.2 seconds, the ten-second mark has passed and the skip button has
        // appeared.
        Scene.Run("wait 0.2");
        Assert.True(Menu.skipButton.activeSelf);
        Scene.Run("mainmenu skip");
        Assert.False(Menu.skipButton.activeSelf || Menu.img.activeSelf);
    }

    [Fact]
    public void SecondLaunchShowsNoSkipButton()
    {
        // With FirstTime already at 1, the skip button stays hidden even after 11 seconds.
        PlayerPrefs.SetInt("FirstTime", 1);
        Start("wait 11");
        Assert.False(Menu.skipButton.activeSelf);
    }

    [Fact]
    public void EverySecondBackPressPrintsHeyzap()
    {
        // Each Escape is down for one frame. QuitAds goes from 0 to 1, and the second press brings
        // it back to 0 and logs HEYZAP.
        Start("key Escape");
        Assert.Equal(1, PlayerPrefs.GetInt("QuitAds"));
        Assert.DoesNotContain("HEYZAP", output.ToString());
        Scene.Run("key Escape");
        Assert.Equal(0, PlayerPrefs.GetInt("QuitAds"));
        Assert.Contains("HEYZAP", output.ToString());
    }

    [Fact]
    public void LinksOpenStoreAddresses()
    {
        // The checks stop at "id=", so the app ids are not pinned.
        Start("mainmenu rateus", "mainmenu moregame");
        Assert.Contains("open https://play.google.com/store/apps/details?id=", output.ToString());
        Assert.Contains("open https://play.google.com/store/apps/dev?id=", output.ToString());
    }

    [Fact]
    public void MenuButtonsLoadScenes()
    {
        Start("mainmenu playy");
        Assert.Equal("mymainmenu", Application.loadedLevelName);
        // LoadLevel(int) stores the index as a string, which is why this expects "9".
        Scene.Run("mainmenu click");
        Assert.Equal("9", Application.loadedLevelName);
    }

    [Fact]
    public void NoClosesQuitMenu()
    {
        // "main" and "quitmenu" are GameObjects in parts, so the default branch calls SetActive
        // with "false" and "true" converted to bool.
        Start("main SetActive false", "quitmenu SetActive true", "mainmenu no");
        Assert.True(Menu.main.activeSelf);
        Assert.False(Menu.quitmenu.activeSelf);
    }

    [Fact]
    public void SliderValuesPrintsTheValue()
    {
        // 0.5 lies inside the slider's default range of 0 to 1, so it is not clamped.
        Start("slider mainmenu 0.5", "mainmenu sliderValues");
        Assert.Contains("valuess0.5", output.ToString());
    }

    [Fact]
    public void SavedLevelsHideTheirLocks()
    {
        PlayerPrefs.SetInt("levelComplete2", 1);
        PlayerPrefs.SetInt("mode1", 1);
        PlayerPrefs.SetInt("mission6lock5", 1);
        Start();
        // Index 1 of mode1locks is registered as "mode1lock2", and index 4 of mode6locks as
        // "mode6lock5".
        Assert.False(Levels.mode1locks[1].activeSelf);
        Assert.False(Levels.mode2locks[0].activeSelf);
        Assert.False(Levels.mode6locks[4].activeSelf);
        Assert.True(Levels.mode1locks[0].activeSelf);
    }

    [Fact]
    public void EachBackModeClosesItsOwnPanel()
    {
        Start();
        // The first panel's back method carries no number.
        string[] back = { "backmode", "backmode1", "backmode2", "backmode3", "backmode4", "backmode5" };
        for (int i = 0; i < 6; i++)
        {
            Scene.Run("selectionLevel mode" + (i + 1));
            Assert.True(Levels.modes[i].activeSelf);
            Scene.Run("selectionLevel " + back[i]);
            Assert.False(Levels.modes[i].activeSelf);
        }
    }

    [Fact]
    public void LevelButtonsKeepLevelAndLoadScene()
    {
        // Convert.ChangeType turns "2" into the method's int parameter.
        Start("selectionLevel levelpannel3 2");
        Assert.Equal(2, selectionLevel.currentlvl);
        Assert.Equal("level3", Application.loadedLevelName);
        Scene.Run("selectionLevel back");
        Assert.Equal("MainMenu", Application.loadedLevelName);
    }

    [Fact]
    public void PointsLabelShowsSavedPoints()
    {
        PlayerPrefs.SetInt("points", 7);
        Start();
        Assert.Equal(": 7", Store.totalScore.text);
        // The label changes after one more frame, so the scripts refresh it during frames and not
        // only at start.
        PlayerPrefs.SetInt("totalpoints", 1500);
        Engine.Frame();
        Assert.Equal(": 1500", Store.totalScore.text);
    }

    [Fact]
    public void FreeCoinsAddThousandAndSave()
    {
        Start("storescreen Freecoins");
        Assert.Equal(1000, PlayerPrefs.GetInt("totalpoints"));
        // Reading the file shows the prefs were saved to PlayerPrefs.txt in the working folder,
        // not just set in memory.
        Assert.Contains("totalpoints=1000", File.ReadAllText("PlayerPrefs.txt"));
    }

    [Fact]
    public void StorePagesHideBoughtWeaponsBuyButtons()
    {
        PlayerPrefs.SetInt("sniper", 1);
        PlayerPrefs.SetInt("m4", 1);
        Start("storescreen storedd");
        Assert.True(Store.storescreened.activeSelf && Store.sniper.activeSelf);
        Assert.False(Store.buysniperr.activeSelf);
        Scene.Run("storescreen back4");
        Assert.True(Store.m4.activeSelf);
        Assert.False(Store.sniper.activeSelf || Store.buym44.activeSelf);
        Scene.Run("storescreen back3");
        Scene.Run("storescreen back2");
        Assert.True(Store.shotgun.activeSelf && Store.buyak477.activeSelf);
        PlayerPrefs.SetInt("ak47", 1);
        Scene.Run("storescreen next1");
        Assert.False(Store.buyak477.activeSelf || Store.shotgun.activeSelf);
        Scene.Run("storescreen mainback1");
        Assert.EndsWith("ad 1002 would show\nstore hidden\n", output.ToString());
    }

    [Fact]
    public void BuyPaysOrShowsNoticeForOneSecond()
    {
        // 4500 falling to 500 means the shotgun costs 4000 here. The sniper buy that follows finds
        // only 500 and is refused.
        PlayerPrefs.SetInt("totalpoints", 4500);
        Start("storescreen buyshotgun");
        Assert.Equal(500, PlayerPrefs.GetInt("totalpoints"));
        Assert.Equal(1, PlayerPrefs.GetInt("shotgun"));
        Assert.False(Store.buyyshotgun.activeSelf);
        Scene.Run("storescreen buysniper");
        Assert.True(Store.TextObj.activeSelf);
        // The notice is still shown at 0.9 seconds and gone after a further 0.1.
        Scene.Run("wait 0.9");
        Assert.True(Store.TextObj.activeSelf);
        Scene.Run("wait 0.1");
        Assert.False(Store.TextObj.activeSelf);
        Assert.Equal(500, PlayerPrefs.GetInt("totalpoints"));
        Assert.Equal(0, PlayerPrefs.GetInt("sniper"));
        Assert.True(Store.buysniperr.activeSelf);
    }

    [Fact]
    public void SelectStoresGunAndClosesStore()
    {
        Start("storescreen storedd", "storescreen selectsniper");
        Assert.Equal(1, PlayerPrefs.GetInt("Gun5"));
        Assert.False(Store.storescreened.activeSelf);
    }

    [Fact]
    public void ZoomedSliderSetsCurrentWeaponsZoom()
    {
        // The slider is moved to 25 before zooming in, and the rifle's zoomFOV stays at 30. Once
        // zoom is on, the rifle takes 25.
        Start("slider Zoomhold 25");
        Assert.Equal(30, Scene.Get<WeaponBehavior>("rifle").zoomFOV);
        Scene.Run("zoom on");
        Assert.Equal(25, Scene.Get<WeaponBehavior>("rifle").zoomFOV);
        Scene.Run("zoom on");
        var slider = Scene.Get<Zoomhold>("Zoomhold").sliderVAlues;
        // Zooming in again leaves the range at 20 to 30.
        Assert.Equal((20, 30), (slider.minValue, slider.maxValue));
        Scene.Run("slider Zoomhold 28");
        Assert.Equal(28, Scene.Get<WeaponBehavior>("rifle").zoomFOV);
        // Only the current weapon changes: currentWeapon 1 is the rifle, so the pistol keeps 40.
        Assert.Equal(40, Scene.Get<WeaponBehavior>("pistol").zoomFOV);
    }

    [Fact]
    public void ZoomButtonWorksUnzoomed()
    {
        // 21 lies inside the 20 to 30 range, so the slider keeps it unchanged.
        Start("slider Zoomhold 21", "Zoomhold A");
        Assert.Equal(21, Scene.Get<WeaponBehavior>("rifle").zoomFOV);
        Scene.Run("slider Zoomhold 29");
        Scene.Run("Zoomhold A");
        Assert.Equal(29, Scene.Get<WeaponBehavior>("rifle").zoomFOV);
    }

    [Fact]
    public void TypewriterWritesOneLetterADelay()
    {
        // After 0.15 seconds only the first letter has been written. The second letter appears
        // within the next second.
        Start("wait 0.15");
        var text = Scene.Get<TypeWriterEffect>("TypeWriterEffect").GetComponent<Text>();
        Assert.Equal("G", text.text);
        Scene.Run("wait 1");
        Assert.Equal("Go", text.text);
    }
}
