/*
 * Drives UIManagerMain through Program.BuildMenu and checks what it leaves behind. That means
 * which objects are active, the saved PlayerPrefs, the StaticVariables flags, and the lines the
 * engine and ad classes write to Console. xUnit makes a new instance for each test, so the
 * constructor resets that shared state before every test. Tests that need a later launch set
 * IsFirst before building.
 */
using System;
using System.IO;
using System.Linq;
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
        // DeleteAll also removes the file, so each test starts as a first launch unless it saves
        // IsFirst itself.
        PlayerPrefs.DeleteAll();
        AdsManager.isHeyzapStarted = false;
        StaticVariables.sound = true;
        StaticVariables.music = true;
        // Redirected before any BuildMenu, so the ad lines written by Start land in this test's
        // own writer.
        Console.SetOut(output);
    }

    [Fact]
    public void StartOnFirstLaunchStartsAdsShowsHomeAndHowToPlayOnce()
    {
        var menu = Program.BuildMenu();

        // A first launch expects exactly these three lines in this order, with no sound line.
        // RemoveEmptyEntries drops the empty piece after the last newline.
        Assert.Equal(new[] { "StartHeyzap", "ShowBannerAd", "FetchRewardedVideo" }, output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries));
        Assert.True(menu.home_Canvas.activeInHierarchy);
        Assert.False(menu.level_Canvas.activeInHierarchy);
        Assert.True(menu.howToPlay.activeInHierarchy);
        // Two seconds of engine time are expected to hide the help screen shown at first launch.
        Time.Advance(2);
        Assert.False(menu.howToPlay.activeInHierarchy);
        Assert.Equal(1, PlayerPrefs.GetInt("UnlockedLevels"));

        // The prefs saved by the first build make this a second launch, so help is expected to
        // stay hidden.
        Assert.False(Program.BuildMenu().howToPlay.activeInHierarchy);
    }

    [Fact]
    public void ReopeningLevelsAfterPagingForwardShowsNextOnPageOne()
    {
        var menu = Program.BuildMenu();
        menu.OpenLevelsScene();
        menu.ActiveInactiveLevelPages(true);
        menu.CloseLevelScene();
        // Paging forward and closing must not carry over: reopening is expected to reset to page
        // one.
        menu.OpenLevelsScene();

        Assert.True(menu.level_Pages[0].activeInHierarchy);
        Assert.True(menu.next_btn.activeInHierarchy);
        Assert.False(menu.prev_btn.activeInHierarchy);
    }

    [Fact]
    public void LevelListShowsPageOneAndUnlocksSavedLevels()
    {
        PlayerPrefs.SetInt("IsFirst", 1);
        // IsFirst skips the first-launch path, and 4 unlocked levels cover the whole first page
        // plus Level 4.
        PlayerPrefs.SetInt("UnlockedLevels", 4);
        var menu = Program.BuildMenu();
        menu.OpenLevelsScene();

        Assert.True(menu.level_Canvas.activeInHierarchy);
        Assert.False(menu.home_Canvas.activeInHierarchy);
        Assert.True(menu.level_Pages[0].activeInHierarchy);
        Assert.False(menu.level_Pages[1].activeInHierarchy);
        Assert.False(menu.prev_btn.activeInHierarchy);
        // Level 5 maps to page (5-1)/3 = 1 and child (5-1)%3 = 1, which is Level 5; its Lock is
        // expected to stay on.
        Assert.Equal(new[] { false, false, false, false, true, true }, new[] { 1, 2, 3, 4, 5, 6 }.Select(level => IsLocked(menu, level)));
        // sound is true after the constructor, so opening the level list is expected to play the
        // play clip.
        Assert.Contains("PlayOneShot play", output.ToString());
    }

    [Fact]
    public void StartGameLoadsOnlyUnlockedLevels()
    {
        var menu = Program.BuildMenu();
        // With fresh prefs Start is expected to save one unlocked level, so Level 2 is refused and
        // nothing loads.
        menu.StartGame(2);
        Assert.Contains("Locked", output.ToString());
        Assert.DoesNotContain("LoadScene", output.ToString());

        menu.StartGame(1);
        // Joining the lines with newlines checks that these three outputs come one right after
        // another, in this order.
        Assert.Contains("HideBannerAd" + Environment.NewLine + "ShowInterstitialStatic" + Environment.NewLine + "LoadScene Level", output.ToString());
        Assert.True(menu.loadingBG.activeInHierarchy);
        // curLevel keeps the chosen level for the scene that loads next.
        Assert.Equal(1, StaticVariables.curLevel);
    }

    [Fact]
    public void PagingShowsPrevAndNextOnlyWhereThereIsAPage()
    {
        var menu = Program.BuildMenu();
        menu.OpenLevelsScene();
        // true pages forward. From the last of two pages next is expected to hide and prev to
        // show.
        menu.ActiveInactiveLevelPages(true);
        Assert.False(menu.level_Pages[0].activeInHierarchy);
        Assert.True(menu.level_Pages[1].activeInHierarchy);
        Assert.False(menu.next_btn.activeInHierarchy);
        Assert.True(menu.prev_btn.activeInHierarchy);

        menu.ActiveInactiveLevelPages(false);
        Assert.True(menu.level_Pages[0].activeInHierarchy);
        Assert.False(menu.level_Pages[1].activeInHierarchy);
        Assert.False(menu.prev_btn.activeInHierarchy);
        Assert.True(menu.next_btn.activeInHierarchy);
    }

    [Fact]
    public void CloseLevelSceneShowsHomeAgain()
    {
        var menu = Program.BuildMenu();
        menu.OpenLevelsScene();
        menu.CloseLevelScene();
        Assert.True(menu.home_Canvas.activeInHierarchy);
        Assert.False(menu.level_Canvas.activeInHierarchy);
    }

    [Fact]
    public void SettingsOpenWithImagesThatFollowTheFlagsAndCloseAgain()
    {
        var menu = Program.BuildMenu();
        // Cleared after Start, so the sound sprite must be read from the flag when settings open.
        StaticVariables.sound = false;
        menu.OpenCloseSettings();
        Assert.True(menu.setting_Panel.activeInHierarchy);
        Assert.False(menu.play_Btn.activeInHierarchy);
        Assert.False(menu.sideMenu_btn.activeInHierarchy);
        Assert.Equal("sound_off", menu.sound_btn.image.sprite.name);
        Assert.Equal("music_on", menu.music_btn.image.sprite.name);

        menu.OpenCloseSettings();
        Assert.False(menu.setting_Panel.activeInHierarchy);
        Assert.True(menu.play_Btn.activeInHierarchy);
    }

    [Fact]
    public void SoundAndMusicTogglesFlipSpriteAndFlag()
    {
        var menu = Program.BuildMenu();
        menu.Sound();
        Assert.Equal("sound_off", menu.sound_btn.image.sprite.name);
        Assert.False(StaticVariables.sound);
        menu.OpenLevelsScene();
        // Toggling sound off must silence SoundManager, so opening levels adds no PlayOneShot
        // line.
        Assert.DoesNotContain("PlayOneShot", output.ToString());

        menu.Sound();
        Assert.Equal("sound_on", menu.sound_btn.image.sprite.name);
        Assert.True(StaticVariables.sound);

        menu.Music();
        Assert.Equal("music_off", menu.music_btn.image.sprite.name);
        Assert.False(StaticVariables.music);
    }

    [Fact]
    public void HowToPlayFromSettingsClosesThemAndHidesAfterTwoSeconds()
    {
        // Skips the first-launch help, so the only help shown and timed is the one OpenHowToPlay
        // starts.
        PlayerPrefs.SetInt("IsFirst", 1);
        var menu = Program.BuildMenu();
        menu.OpenCloseSettings();
        menu.OpenHowToPlay();
        Assert.True(menu.howToPlay.activeInHierarchy);
        Assert.False(menu.setting_Panel.activeInHierarchy);

        Time.Advance(2);
        Assert.False(menu.howToPlay.activeInHierarchy);
    }

    [Fact]
    public void ExitPanelOpensAndClosesAndExitGameQuits()
    {
        var menu = Program.BuildMenu();
        menu.OpenCloseExitPanel();
        Assert.True(menu.exit_Panel.activeInHierarchy);
        Assert.False(menu.play_Btn.activeInHierarchy);
        menu.OpenCloseExitPanel();
        Assert.False(menu.exit_Panel.activeInHierarchy);

        var quit = false;
        Action onQuit = () => quit = true;
        Application.quitting += onQuit;
        menu.ExitGame();
        // quitting is static; removing the handler stops it from firing in later tests.
        Application.quitting -= onQuit;
        Assert.True(quit);
    }

    [Fact]
    public void GoToURLOpensTheAddress()
    {
        Program.BuildMenu().GoToURL("https://example.org");
        Assert.Contains("OpenURL https://example.org", output.ToString());
    }

    static bool IsLocked(UIManagerMain menu, int level)
    {
        // Level n maps to page (n-1)/3 and child (n-1)%3, whose first child is its Lock.
        // activeSelf is read rather than activeInHierarchy, so a lock on a hidden page still
        // counts.
        return menu.level_Pages[(level - 1) / 3].transform.GetChild((level - 1) % 3).GetChild(0).gameObject.activeSelf;
    }
}
