/*
 * Plays the game through Program as a player would, typing lines at the start and then checking
 * which objects are active, what PlayerPrefs holds, which scene is loaded and what was printed.
 * PlayerPrefs, Engine and Time are static and shared by every test, so each test begins from an
 * empty save and a freshly captured console, and parallel runs are turned off. Run reopens the
 * menu before typing, while Type carries on in whatever scene is loaded. Waits are whole frames of
 * 1/64 s, so a two-second wait followed by one more second crosses a three-second delay exactly on
 * the second line.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>What the game does, typed at the start as a player would, over the scenes that play/ builds.</summary>
public class GameTests
{
    /// <summary>
    /// Collects everything the scripts and Program print, so tests can look for lines such as "Ad
    /// shown", "Quit" or OpenURL.
    /// </summary>
    readonly StringWriter output = new StringWriter();

    public GameTests()
    {
        // Clears the keys in memory and rewrites playerprefs.txt, so keys saved by an earlier test
        // cannot unlock missions here.
        PlayerPrefs.DeleteAll();
        // Set before Start, so even the first printed scene line lands in output.
        Console.SetOut(output);
    }

    void Run(params string[] lines)
    {
        // Loading Menu clears Engine.Objects, so nothing from the previous test's scene is left.
        Program.Start();
        Type(lines);
    }

    static void Type(params string[] lines)
    {
        foreach (var line in lines)
            Program.Type(line);
    }

    /// <summary>
    /// Scenes.Find returns null for an absent object, so Shown throws rather than returning false;
    /// destroyed objects are checked with Assert.Null instead.
    /// </summary>
    static bool Shown(string name) => Scenes.Find(name).activeSelf;

    [Fact]
    public void MapShowsEachRegionsNextMission()
    {
        PlayerPrefs.SetInt("m1", 1);
        PlayerPrefs.SetInt("m2", 2);
        PlayerPrefs.SetInt("v1", 1);
        Run("load Map");
        // The expected row follows from the keys: m2=2 gives Lmission3, v1=1 gives Vmission2, and
        // no mm key leaves Mmission1.
        Assert.Equal(new[] { "Lmission3", "Vmission2", "Mmission1" },
            Engine.Objects.Where(o => o.activeSelf && o.name.Contains("mission")).Select(o => o.name));
    }

    [Theory]
    [InlineData("m11", 11, "Lmission11 visayasunLock panelLock", "luzonComplete", "c11")]
    [InlineData("v11", 11, "Vmission11 MpanelLock mindanaoLock", "visayaComplete", "vc11")]
    [InlineData("mm12", 12, "Mmission12", "mindanaoComplete", "mc12")]
    public void FinishedRegionIsMarkedCompleteAndSaved(string key, int value, string hidden, string complete, string saved)
    {
        PlayerPrefs.SetInt(key, value);
        Run("load Map");
        Assert.All(hidden.Split(' '), name => Assert.False(Shown(name)));
        Assert.True(Shown(complete));
        Assert.Equal(value, PlayerPrefs.GetInt(saved));
    }

    [Fact]
    public void MapStartShowsAdAndResetsTimeScale()
    {
        Time.timeScale = 0;
        Run("load Map");
        Assert.Contains("Ad shown", output.ToString());
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void MovetoMenuLoadsMenu()
    {
        Run("load Map", "MovetoMenu");
        Assert.Equal("Menu", Engine.sceneName);
    }

    [Theory]
    [InlineData("mission3", "c2", 2, "Main")]
    [InlineData("vMission2", "vc1", 1, "Visaya")]
    [InlineData("mMission12", "mc11", 11, "Mindanao")]
    public void MissionButtonSavesKeyAndLoadsItsRegionAfterThreeSeconds(string button, string key, int value, string scene)
    {
        // At two seconds the key is saved and the loading panel shows, but the scene is still Map
        // until the third second.
        Run("load Map", button, "wait 2");
        Assert.Equal(value, PlayerPrefs.GetInt(key));
        Assert.True(Shown("loading"));
        Assert.Equal("Map", Engine.sceneName);
        Type("wait 1");
        Assert.Equal(scene, Engine.sceneName);
    }

    [Theory]
    [InlineData(2, "m3")]
    [InlineData(10, "m11")]
    public void LuzonMissionOpenedFromMapIsPlayedToItsEnd(int saved, string key)
    {
        for (var n = 1; n <= saved; n++)
            PlayerPrefs.SetInt("c" + n, n);
        // With c1 to cN saved, Main opens at mission N+1; each timer's TimerComplete is 30, and
        // the test expects enemies gone at 30 s but the panel and saved key only one second later.
        Run("load Main", "wait 30");
        Assert.True(Shown("mission" + (saved + 1)));
        Assert.False(Shown("mission" + saved));
        Assert.Null(Scenes.Find("enemy1"));
        Assert.False(Shown("completePanel"));
        Assert.Equal(0, PlayerPrefs.GetInt(key));
        Type("wait 1");
        Assert.True(Shown("completePanel"));
        Assert.Equal(saved + 1, PlayerPrefs.GetInt(key));
    }

    [Fact]
    public void FinishedLuzonHidesItsLastMission()
    {
        for (var n = 1; n <= 11; n++)
            PlayerPrefs.SetInt("c" + n, n);
        Run("load Main", "wait 1");
        Assert.False(Shown("mission11"));
    }

    [Theory]
    [InlineData(0, "mm1", 1)]
    [InlineData(10, "mm11", 11)]
    public void MindanaoMissionIsPlayedToItsEnd(int saved, string key, int mission)
    {
        if (saved > 0)
            PlayerPrefs.SetInt("mc" + saved, saved);
        Run("load Mindanao");
        if (saved > 0)
        {
            // The missing script of the mission before it would show mission 10.
            Scenes.Find("mission1").SetActive(false);
            Scenes.Find("mission" + saved).SetActive(true);
        }
        Type("wait 30");
        Assert.True(Shown("mission" + mission));
        Assert.Null(Scenes.Find("enemy1"));
        Assert.Equal(0, PlayerPrefs.GetInt(key));
        Type("wait 1");
        Assert.True(Shown("completePanel"));
        Assert.Equal(mission, PlayerPrefs.GetInt(key));
    }

    [Fact]
    public void GoToMapLoadsMapAfterTwoSeconds()
    {
        // At 1.5 s the loading panel is up but Menu is still loaded; 0.5 s more reaches two
        // seconds and Map.
        Run("GoToMap", "wait 1.5");
        Assert.True(Shown("loading"));
        Assert.Equal("Menu", Engine.sceneName);
        Type("wait 0.5");
        Assert.Equal("Map", Engine.sceneName);
    }

    [Fact]
    public void LinksOpenTheirOwnPages()
    {
        Run("MoreGames", "LikeUs", "RateUs");
        // Distinct lines must number three, so each link has to print a different OpenURL line.
        Assert.Equal(3, output.ToString().Split('\n').Where(l => l.StartsWith("OpenURL https://")).Distinct().Count());
    }

    [Fact]
    public void SettingsPanelOpensAndCloses()
    {
        Run("OpenSetting");
        Assert.True(Shown("setting"));
        Type("CloseSetting");
        Assert.False(Shown("setting"));
    }

    [Fact]
    public void ExitEndsTheStart()
    {
        // Application.Quit sets Engine.quit, so Main's loop stops before reading GoToMap, and
        // "loading" never appears among the printed active objects.
        Console.SetIn(new StringReader("exit\nGoToMap\n"));
        Program.Main();
        Assert.Contains("Quit", output.ToString());
        Assert.DoesNotContain("loading", output.ToString());
    }

    [Fact]
    public void RewardedVideoShowsRewardPanelAndRewardAddsFiftyCoins()
    {
        Run("RewardedVideoAds");
        Assert.Contains("Rewarded ad shown", output.ToString());
        Assert.True(Shown("coinreward"));
        Type("getReward");
        // coinInstance was set when Menu's CoinManager woke during Start.
        Assert.Equal(50, CoinManager.coinInstance.coins);
        Assert.False(Shown("coinreward"));
    }

    [Theory]
    [InlineData("Yes", true)]
    [InlineData("No", false)]
    public void PromoAnswerClosesPanel(string answer, bool opensPage)
    {
        Run(answer);
        Assert.False(Shown("promo"));
        Assert.Equal(opensPage, output.ToString().Contains("OpenURL https://"));
    }

    [Fact]
    public void UnknownButtonChangesNothing()
    {
        // "mission1" is no method of the Menu's scripts and "GoToMap now" has two words, so Type
        // rejects both and nothing loads.
        Run("mission1", "GoToMap now");
        Assert.Contains("No such button here: mission1", output.ToString());
        Assert.False(Shown("loading"));
    }

    [Fact]
    public void PlayingFirstMissionUnlocksTheSecondOnTheMap()
    {
        // Menu to Map takes two seconds, Map to Main three, mission 1 ends within 31 more, and
        // reloading Map then reads its saved key.
        Run("GoToMap", "wait 2", "mission1", "wait 3", "wait 31", "load Map");
        Assert.True(Shown("Lmission2"));
        Assert.False(Shown("Lmission1"));
    }
}
