/*
 * Checks the boot sequence and the level-to-scene mapping by driving a fresh game through Play's
 * timed commands, reading results from game statics, saved prefs and the printed screen lines.
 * Saved data is given as tab-separated name, type and value lines in a temp file from
 * Play.TempPrefs.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class BootTests
{
    [Fact]
    public void Boot_reads_the_saved_level_and_opens_its_scene_two_seconds_later()
    {
        var prefs = Play.TempPrefs("level\tint\t6\n");
        // At 1.9 s the saved level is already read and the screen is set up, but scene 0 is still
        // loaded and no banner has appeared yet.
        var play = new Play(prefs).Do("wait 1.9");
        Assert.Equal(6, Controller.level);
        Assert.Equal((854, 480, true, SleepTimeout.NeverSleep), (Screen.width, Screen.height, Screen.fullScreen, Screen.sleepTimeout));
        Assert.Equal(0, Application.loadedLevel);
        Assert.DoesNotContain("banner shown", play.Screen);

        // Another 0.2 s crosses the two-second mark, and saved level 6 opens Level_02, which fits
        // the cycle checked in the third test.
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

        // A new Play resets the statics but reads the same prefs file, so the money here can only
        // come from what the win saved.
        new Play(prefs).Do("wait 0.1");
        Assert.Equal(5000f, Controller.money);
        Assert.Equal(1, Controller.level);
        File.Delete(prefs);
    }

    [Fact]
    public void Levels_cycle_through_the_four_scenes_and_a_level_outside_1_to_20_loads_nothing()
    {
        // The expected scenes fit level n opening scene ((n-1) mod 4)+1, so 5 gives 1, 10 gives 2
        // and 20 gives 4. Levels 21 and 0 leave the shop, scene 5, loaded.
        foreach (var (level, scene) in new[] { (5, 1), (10, 2), (20, 4), (21, 5), (0, 5) })
        {
            var shop = new Play().Do("wait 2.1", "load Shop", "wait 0.1");
            Controller.level = level;
            shop.Do("click Shop Close", "wait 0.02");
            Assert.Equal(scene, Application.loadedLevel);
        }

        // A win at level 20 leaves level 21, whose Next only removes the table.
        var play = Play.Raced(Play.TempPrefs("level\tint\t20\n")).Do("move Player_Car 4 0 400", "wait 0.2", "click ScoreTable_Next(Clone) Next", "wait 0.02");
        Assert.Equal((21, 21), (Controller.level, PlayerPrefs.GetInt("level")));
        // The single Level_04 load is the boot into saved level 20, and Next adds no further load.
        Assert.Equal(1, play.Count("scene Level_04 loaded"));
        Assert.Null(GameObject.Find("ScoreTable_Next(Clone)"));
    }
}
