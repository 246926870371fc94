/*
 * Checks the main and pause menus: the intro cameras and banner before Play, and the buttons for
 * the shop, store search and leaderboard. It also checks Escape to quit or pause, the sounds and
 * saved music track, and the scenery animation tied to Controller.can_play. Ads, store links and
 * leaderboards are checked only through the lines printed to Play's screen.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
    [Fact]
    public void The_main_menu_blocks_play_until_Play_and_runs_the_intro_cameras()
    {
        var play = new Play().Do("wait 2.1");
        // By 2.1 s the banner has been shown twice, play is still blocked, and exactly one intro
        // camera is on, not the last.
        Assert.Equal(2, play.Count("Ads: banner shown"));
        Assert.False(Controller.can_play);
        Assert.Equal("1", Play.Get<Text>("Level_Number").text);
        var cameras = new[] { "Camera_01", "Camera_02", "Camera_03", "Camera_04" };
        Assert.Single(cameras, c => Play.Object(c).activeSelf);
        Assert.False(Play.Object("Camera_04").activeSelf);

        // Three seconds later the intro has moved on to Camera_04, which is then the only active
        // camera.
        play.Do("wait 3");
        Assert.Equal(new[] { false, false, false, true }, System.Array.ConvertAll(cameras, c => Play.Object(c).activeSelf));

        // Play hides the banner, allows play, and removes the menu canvas and the Level object.
        play.Do("click Canvas_MainMenu Play", "wait 0.2");
        Assert.Contains("Ads: banner hidden", play.Screen);
        Assert.True(Controller.can_play);
        Assert.Null(Play.Object("Canvas_MainMenu"));
        Assert.Null(Play.Object("Level"));
        Assert.True(Play.Object("Canvas_Human").activeSelf);
    }

    [Fact]
    public void The_menu_buttons_open_the_shop_the_store_search_and_the_leaderboard_and_Escape_quits()
    {
        var play = new Play().Do("wait 2.1", "click Canvas_MainMenu MoreGames", "click Canvas_MainMenu Ranking", "wait 0.02");
        Assert.Contains("opens market://search?q=", play.Screen);
        Assert.Contains("GPGS: leaderboard requested", play.Screen);
        // Each menu button plays the click sound once, so two clicks give two lines.
        Assert.Equal(2, play.Count("Audio_Controller plays click once"));

        play.Do("click Canvas_MainMenu Shop", "wait 0.02");
        Assert.Equal(5, Application.loadedLevel);

        // Escape at the main menu sets the quitting flag and prints quit as the last line.
        play = new Play().Do("wait 2.1", "press Escape", "wait 0.02");
        Assert.True(Engine.Quitting);
        Assert.EndsWith("quit", play.Screen.TrimEnd());
    }

    [Fact]
    public void Escape_while_driving_pauses_once_Play_resumes_and_Main_Menu_reopens_the_level()
    {
        // Pressing Escape again while paused neither unpauses nor adds a second pause canvas.
        var play = Play.Driving().Do("press Escape", "wait 0.02", "release Escape", "wait 0.02", "press Escape", "wait 0.02");
        Assert.Equal(0f, Time.timeScale);
        Assert.True(Controller.paused);
        Assert.False(Controller.can_play);
        Assert.Equal(1, play.Count("created Canvas_Pause(Clone)"));

        // Play on the pause canvas restores time scale 1, allows play and removes the canvas.
        play.Do("click Canvas_Pause(Clone) Play", "wait 0.02");
        Assert.Equal(1f, Time.timeScale);
        Assert.True(Controller.can_play);
        Assert.Null(Play.Object("Canvas_Pause(Clone)"));

        // MainMenu from the pause canvas restores time, clears paused and reloads Level_01, its
        // second load.
        play.Do("release Escape", "wait 0.02", "press Escape", "wait 0.02", "click Canvas_Pause(Clone) MainMenu", "wait 0.02");
        Assert.Equal(1f, Time.timeScale);
        Assert.False(Controller.paused);
        Assert.Equal(2, play.Count("scene Level_01 loaded"));
    }

    [Fact]
    public void Sounds_play_and_the_saved_music_track_plays_and_is_saved()
    {
        // Saved sound 3 selects the track audio_03.
        var prefs = Play.TempPrefs("sound\tint\t3\n");
        var play = new Play(prefs).Do("wait 2.1");
        // Each Audio_ method plays its own clip once.
        foreach (var sound in new[] { "Click", "Paint", "Tune", "Money", "Cant" }) play.Do("click Audio_Controller Audio_" + sound);
        play.Do("wait 0.02");
        foreach (var clip in new[] { "click", "paint", "tune", "money", "cant" }) Assert.Contains("Audio_Controller plays " + clip + " once", play.Screen);
        Assert.Contains("Music plays audio_03", play.Screen);
        Assert.True(Play.Get<AudioSource>("Music").isPlaying);

        // A missing key reads as 0, which is track 1, and the choice is saved.
        new Play(Play.TempPrefs("")).Do("wait 2.1");
        Assert.Equal(1, PlayerPrefs.GetInt("sound"));
        Assert.Equal("audio_01", Play.Get<AudioSource>("Music").clip.name);
    }

    [Fact]
    public void The_scenery_animation_plays_while_play_is_allowed()
    {
        var play = new Play().Do("wait 2.1");
        // The flag animation is stopped while can_play is false. It starts within 0.1 s of Play
        // and stops within 0.1 s once can_play is cleared again.
        Assert.False(Play.Get<Animation>("Flag").isPlaying);
        play.Do("click Canvas_MainMenu Play", "wait 0.1");
        Assert.True(Play.Get<Animation>("Flag").isPlaying);
        Controller.can_play = false;
        play.Do("wait 0.1");
        Assert.False(Play.Get<Animation>("Flag").isPlaying);
    }
}
