using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// The menu's jobs, through the example's builder; one class, since the stand-ins' statics are shared.
/// </summary>
public class MainMenuTests
{
    private readonly StringWriter output = new StringWriter();

    public MainMenuTests()
    {
        PlayerPrefs.DeleteAll();
        AdsManager.isHeyzapStarted = false;
        StaticVariables.sound = true;
        StaticVariables.music = true;
        Console.SetOut(output);
    }

    [Fact]
    public void StartOnFirstLaunchStartsAdsShowsHomeAndHowToPlayOnce()
    {
        var menu = Program.BuildMenu();

        Assert.Equal(new[] { "StartHeyzap", "ShowBannerAd", "FetchRewardedVideo" }, output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries));
        Assert.True(menu.home_Canvas.activeInHierarchy);
        Assert.False(menu.level_Canvas.activeInHierarchy);
        Assert.True(menu.howToPlay.activeInHierarchy);
        Time.Advance(2);
        Assert.False(menu.howToPlay.activeInHierarchy);
        Assert.Equal(1, PlayerPrefs.GetInt("UnlockedLevels"));

        Assert.False(Program.BuildMenu().howToPlay.activeInHierarchy);
    }

    [Fact]
    public void ReopeningLevelsAfterPagingForwardShowsNextOnPageOne()
    {
        var menu = Program.BuildMenu();
        menu.OpenLevelsScene();
        menu.ActiveInactiveLevelPages(true);
        menu.CloseLevelScene();
        menu.OpenLevelsScene();

        Assert.True(menu.level_Pages[0].activeInHierarchy);
        Assert.True(menu.next_btn.activeInHierarchy);
        Assert.False(menu.prev_btn.activeInHierarchy);
    }
}
