/*
 * Drives the menu through Program.LoadMenu and Program.Frame and checks the console output for
 * sounds, scene loads, links and share calls. Scene objects, PlayerPrefs and hasQuit carry over
 * between LoadMenu calls and between tests.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class, run one test at a time: the menu's statics and the console are shared.
public class MenuTests
{
    static string Run(Action action)
    {
        var output = new StringWriter();
        Console.SetOut(output);
        action();
        return output.ToString();
    }

    [Fact]
    public void OpeningPlaysMusicAddsTheAdAndStoresSoundOnFirstRunOnly()
    {
        // A stored 0 makes this load count as a first run. After it the pref is 1, so the second
        // load prints no "First".
        PlayerPrefs.SetInt("sound", 0);
        var first = Run(() => Program.LoadMenu(480, 800));
        Assert.Contains("Play menu music\nFirst time Call", first);
        Assert.NotNull(GameObject.Find("Admob").GetComponent<AdmobInterstitial>());
        Assert.Equal(1, PlayerPrefs.GetInt("sound"));
        Assert.DoesNotContain("First", Run(() => Program.LoadMenu(480, 800)));
    }

    [Fact]
    public void ButtonsClickAndDoTheirJob()
    {
        var menu = Program.LoadMenu(1080, 1920);
        // Taps are pixels on a 1080 by 1920 screen. GUI.Hit divides them by GUI.matrix's scale
        // before testing each button's rectangle.
        foreach (var (tap, job) in new[] { ("774 1390", "Select_Scene"), ("160 1617", "HighScore"), ("670 1617", "details"), ("924 1617", "developer"), ("163 1402", "Share sheet opened") })
        {
            var output = Run(() => Program.Frame(menu, tap));
            Assert.Contains("PlayOneShot click", output);
            Assert.Contains(job, output);
        }
    }

    [Fact]
    public void StartCoversTheMenuUntilItLoadsAgain()
    {
        var menu = Program.LoadMenu(480, 800);
        Program.Frame(menu, "344 579");
        Assert.Same(menu.LoadingSkin, GUI.skin);
        Program.LoadMenu(480, 800);
        Assert.Equal(0, MenuScene.sceneChange);
    }

    [Fact]
    public void SoundToggleMutesThenUnmutesTheClicks()
    {
        // The toggle is tapped on one menu and the click is checked on a newly loaded one, so the
        // muted state has to outlast LoadMenu.
        Program.Frame(Program.LoadMenu(480, 800), "184 671");
        var menu = Program.LoadMenu(480, 800);
        Assert.Contains("volume 0", Run(() => Program.Frame(menu, "71 674")));
        Program.Frame(menu, "184 671");
        Assert.Contains("volume 1", Run(() => Program.Frame(menu, "71 674")));
    }

    [Fact]
    public void EscapeQuitsAndATapOnNoButtonDoesNothing()
    {
        var menu = Program.LoadMenu(1080, 1920);
        // A tap outside every button prints nothing, not even the click.
        Assert.Empty(Run(() => Program.Frame(menu, "10 10")));
        // "Escape" parses as KeyCode.Escape and sets no tap.
        Program.Frame(menu, "Escape");
        Assert.True(Application.hasQuit);
    }
}
