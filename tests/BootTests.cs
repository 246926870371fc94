using System.IO;
using UnityEngine;
using Xunit;

public class BootTests
{
    [Fact]
    public void Boot_reads_the_saved_level_and_opens_its_scene_two_seconds_later()
    {
        var prefs = Play.TempPrefs("level\tint\t6\n");
        var play = new Play(prefs).Do("wait 1.9");
        Assert.Equal(6, Controller.level);
        Assert.Equal((854, 480, true, SleepTimeout.NeverSleep), (Screen.width, Screen.height, Screen.fullScreen, Screen.sleepTimeout));
        Assert.Equal(0, Application.loadedLevel);
        Assert.DoesNotContain("banner shown", play.Screen);

        play.Do("wait 0.2");
        Assert.Contains("Ads: banner shown", play.Screen);
        Assert.Contains("scene Level_02 loaded", play.Screen);
        Assert.Equal(2, Application.loadedLevel);
        File.Delete(prefs);
    }

    [Fact]
    public void A_second_start_after_a_win_keeps_the_money_won()
    {
        var prefs = Play.TempPrefs("");
        Play.Driving(prefs).Do("press UpArrow", "wait 18");
        Assert.NotNull(GameObject.Find("ScoreTable_Next(Clone)"));
        Assert.Equal(5000, PlayerPrefs.GetInt("money"));

        new Play(prefs).Do("wait 0.1");
        Assert.Equal(5000f, Controller.money);
        Assert.Equal(1, Controller.level);
        File.Delete(prefs);
    }
}
