/*
 * Drives a fresh game with Play's wait, move, click, press and release commands. It checks
 * walking, getting in and out of the car, steering, turbo, the start-line countdown, race
 * position, finishing and the score tables. Most tests start from Play.Driving, which boots,
 * presses Play and enters the car, or from Play.Raced, which also holds UpArrow until the race has
 * started. Results are read from statics, component fields, saved prefs and counted screen lines,
 * so each assertion relies on the waits before it having let enough frames run.
 */
using UnityEngine;
using UnityEngine.UI;
using VacuumShaders.CurvedWorld;
using Xunit;

public class DrivingTests
{
    /// <summary>
    /// Found by name on each access, so it returns whichever Player_Car exists after a move or a
    /// new Play.
    /// </summary>
    static Transform Car { get { return GameObject.Find("Player_Car").transform; } }

    // Which of the human camera and canvas and the car camera and canvas are shown.
    static (bool, bool, bool, bool) Views()
    {
        return (Play.Object("Camera_Human").activeSelf, Play.Object("Canvas_Human").activeSelf, Play.Object("Camera_Car").activeSelf, Play.Object("Canvas_Car").activeSelf);
    }

    [Fact]
    public void The_player_walks_to_the_door_gets_in_and_out_and_the_cameras_swap()
    {
        // One second after Play the human is still away from the door, so the enter button's image
        // stays off.
        var play = new Play().Do("wait 2.1", "click Canvas_MainMenu Play", "wait 1");
        Assert.False(Play.Get<Image>("Button_Enter_Car").enabled);
        // Moving the human to x 2, z 5 puts them by the door, and within 0.1 s the enter button
        // turns on.
        play.Do("move Player_Human 2 0 5 0.5", "wait 0.1");
        Assert.True(Play.Get<Image>("Button_Enter_Car").enabled);

        // Entering hides the human, parents it to the car, starts the engine and swaps to the car
        // camera and canvas. Views reports these in the order human camera, human canvas, car
        // camera, car canvas.
        play.Do("click Button_Enter_Car Can_Enter_Car", "wait 0.2");
        var human = Play.Object("Player_Human");
        Assert.True(Door.driving);
        Assert.False(human.activeSelf);
        Assert.Same(Car, human.transform.parent);
        Assert.True(Car.GetComponent<Car_Controller>().engine);
        Assert.Equal((false, false, true, true), Views());
        Assert.True(Play.Get<Image>("Button_Exit_Car").enabled);

        // The car is first moved to (4, 0, 30). Getting out places the human at the car's z but at
        // x 2, two units to its left.
        play.Do("move Player_Car 4 0 30", "click Button_Exit_Car Enter_Exit_Car", "wait 0.2");
        Assert.False(Door.driving);
        Assert.True(human.activeSelf);
        Assert.Null(human.transform.parent);
        Assert.Equal(new Vector3(2, 0, 30), human.transform.position);
        Assert.False(Car.GetComponent<Car_Controller>().engine);
        Assert.Equal((true, true, false, false), Views());
    }

    [Fact]
    public void Buttons_and_arrow_keys_drive_the_car_turbo_drains_and_the_camera_pitch_and_world_follow()
    {
        // Holding UpArrow for 2.5 s from z 100 brings the speed to about 50 and carries the car
        // past z 140.
        var play = Play.Driving().Do("move Player_Car 4 0 100", "press UpArrow", "wait 2.5");
        Assert.True(Buttons.accelerate);
        var speed = Car.GetComponent<Car_Controller>().speed;
        Assert.Equal(50f, speed, 0);
        Assert.True(Car.position.z > 140);
        // Engine pitch follows speed at 0.02 per unit, so a speed of 50 gives a pitch near 1.
        Assert.Equal(speed * 0.02f, Play.Get<AudioSource>("Engine_Sound").pitch, 1);
        Assert.NotEqual(0f, Play.Get<CurvedWorld_Controller>("World")._V_CW_Bend_X);
        var camera = GameObject.Find("Camera_Car").transform;
        var point = GameObject.Find("camera_point").transform;
        // The car camera keeps a horizontal distance of 10 from camera_point and stays behind it
        // in z.
        Assert.Equal(10f, new Vector3(camera.position.x - point.position.x, 0, camera.position.z - point.position.z).magnitude, 0);
        Assert.True(camera.position.z < point.position.z);

        // Half a second of RightArrow leaves a yaw of 30 degrees, which is about 60 degrees a
        // second.
        play.Do("release UpArrow", "press RightArrow", "wait 0.5", "release RightArrow", "wait 0.02");
        Assert.False(Buttons.accelerate);
        Assert.Equal(30f, Car.eulerAngles.y, 0);

        // After one second of turbo the fill reads 0.9, and after 9.1 s more it is empty. This
        // fits a drain of 0.1 a second from full, clamped at 0.
        play.Do("click Buttons Turbo_Start", "wait 1");
        Assert.True(Buttons.accelerate && Buttons.turbo);
        Assert.Equal(0.9f, Buttons.turbo_fill, 2);
        Assert.True(Car.GetComponent<Car_Controller>().speed > 60);
        play.Do("wait 9.1");
        Assert.Equal(0f, Buttons.turbo_fill);
        // Once the fill is empty, the Buttons audio source is silent.
        Assert.Equal(0f, Play.Get<AudioSource>("Buttons").volume);
        // Two seconds of braking after Turbo_Stop clears accelerate and brings the car to a full
        // stop.
        play.Do("click Buttons Turbo_Stop", "click Buttons Brake_Start", "wait 2");
        Assert.False(Buttons.accelerate);
        Assert.Equal(0f, Car.GetComponent<Car_Controller>().speed);
    }

    [Fact]
    public void Driving_into_the_start_line_pins_the_car_counts_down_and_starts_the_race()
    {
        // The run stops on the first frame that race_ready holds, so the position read next is
        // where the start line pinned the car.
        var play = Play.Driving().Do("press UpArrow").Until(() => CheckPoint_Start.race_ready);
        var pinned = Car.position;
        Assert.Null(GameObject.Find("Traffic"));
        Assert.NotNull(GameObject.Find("CountDown(Clone)"));
        play.Do("wait 0.3");
        Assert.True(Play.Object("Race_Track").activeSelf);
        Assert.False(Play.Object("Arrow_Mesh").activeSelf);
        Assert.False(Play.Object("Canvas_Car").activeSelf);
        // 0.3 s later the car has not moved in z, although UpArrow is still held.
        Assert.Equal(pinned.z, Car.position.z, 1);

        // By 2.5 s into the countdown the challenger is created and the car canvas is back. The
        // race starts only between 2.5 and 3.1 s.
        play.Do("wait 2.2");
        Assert.Contains("created 1(Clone)", play.Screen);
        Assert.True(Play.Object("Canvas_Car").activeSelf);
        Assert.False(CheckPoint_Start.race_started);
        play.Do("wait 0.6");
        Assert.True(CheckPoint_Start.race_started);
        Assert.True(Play.Get<Car_Controller>("Challenger").racing);
        play.Do("wait 0.5");
        // Half a second after the start the countdown audio has faded below 0.6, and the held
        // accelerator has moved the car more than 10 past its pinned z.
        Assert.True(Play.Get<AudioSource>("CountDown(Clone)").volume < 0.6f);
        Assert.True(Car.position.z > pinned.z + 10);
    }

    [Fact]
    public void The_free_edition_offers_the_full_version_at_the_start_line_and_the_offer_opens_the_store()
    {
        var play = Play.Driving();
        // Clearing fullversion after Driving makes the start line show the offer instead, and the
        // race is never made ready.
        Shop.fullversion = false;
        play.Do("press UpArrow").Until(() => GameObject.Find("Canvas_FullVersion(Clone)") != null);
        Assert.False(CheckPoint_Start.race_ready);

        // Download prints a store details link, and Close removes the offer canvas.
        play.Do("click Canvas_FullVersion(Clone) Download", "wait 0.02");
        Assert.Contains("opens market://details?id=", play.Screen);
        play.Do("click Canvas_FullVersion(Clone) Close", "wait 0.02");
        Assert.Null(GameObject.Find("Canvas_FullVersion(Clone)"));
    }

    [Fact]
    public void The_position_is_1st_when_level_with_or_ahead_of_the_challenger()
    {
        // A challenger at z 5 counts as level and leaves position 1. At z 5.1 it is ahead, and
        // both the position and the sprite become second.
        var play = Play.Driving().Do("wait 2", "move Challenger 0 0 5", "wait 0.02");
        Assert.Equal(1, Position_Controller.position);
        Assert.Equal("1st", Play.Get<Image>("Position").sprite.name);
        play.Do("move Challenger 0 0 5.1", "wait 0.02");
        Assert.Equal(2, Position_Controller.position);
        Assert.Equal("2nd", Play.Get<Image>("Position").sprite.name);
    }

    [Fact]
    public void Crossing_the_finish_line_shows_the_next_table_when_first_and_the_restart_table_after_the_challenger()
    {
        // Raced keeps UpArrow held, so the car reaches the finish on its own within Until's 30 s
        // limit, and first place creates the Next table exactly once.
        var play = Play.Raced().Until(() => GameObject.Find("ScoreTable_Next(Clone)") != null);
        Assert.True(Play.Get<CheckPoint_Finish>("CheckPoint_Finish").finished);
        Assert.Equal(1, play.Count("created ScoreTable_Next(Clone)"));

        // Moving the challenger past z 400 first makes the player finish second, which creates
        // only the Restart table.
        play = Play.Raced().Do("move Challenger 0 0 400", "wait 0.02", "move Player_Car 4 0 400", "wait 0.02");
        Assert.Equal(1, play.Count("created ScoreTable_Restart(Clone)"));
        Assert.Equal(0, play.Count("created ScoreTable_Next(Clone)"));
    }

    [Fact]
    public void A_finish_needs_every_lap_and_the_detectors_finish_once()
    {
        // The blocker would keep the car from backing off the line between laps.
        var play = Play.Raced();
        // With laps_left raised to 3, each pass over the finish at z 400 followed by a move back
        // to z 300 is one lap.
        Play.Object("Blocker").SetActive(false);
        Play.Get<CheckPoint_Finish>("CheckPoint_Finish").laps_left = 3;
        for (int lap = 1; lap <= 3; lap++) play.Do("move Player_Car 4 0 400", "wait 0.02", "move Player_Car 4 0 300", "wait 0.02");
        Assert.Equal(1, play.Count("created ScoreTable_Next(Clone)"));
        // Three passes end with laps_left at 1 and a single Next table, so the last pass finishes
        // without lowering the count further.
        Assert.Equal(1, Play.Get<CheckPoint_Finish>("CheckPoint_Finish").laps_left);

        // In the lane at x 40 the car meets the detectors instead. At z 200 the front detector is
        // on but nothing is finished.
        play = Play.Raced().Do("move Player_Car 40 0 200", "wait 0.02");
        Assert.True(Play.Object("Detector_Front").activeSelf);
        Assert.False(Detectors.finished);
        // Crossing to z 250 and back to 240 finishes through the detectors, and still only one
        // Next table appears.
        play.Do("move Player_Car 40 0 240", "wait 0.02", "move Player_Car 40 0 250", "wait 0.02", "move Player_Car 40 0 240", "wait 0.02");
        Assert.True(Detectors.finished);
        Assert.Equal(1, play.Count("created ScoreTable_Next(Clone)"));
    }

    [Fact]
    public void The_score_table_pays_saves_advances_on_a_win_and_Next_opens_the_next_level()
    {
        // With 700 saved, the win adds the 5000 bonus: 700 + 5000 = 5700 in memory and prefs, and
        // score 1. Level 1 becomes 2 while the table still shows the level just won.
        var prefs = Play.TempPrefs("money\tint\t700\n");
        var play = Play.Raced(prefs).Until(() => GameObject.Find("ScoreTable_Next(Clone)") != null).Do("wait 0.2");
        Assert.Equal(5700f, Controller.money);
        Assert.Equal((5700, 1), (PlayerPrefs.GetInt("money"), PlayerPrefs.GetInt("score")));
        Assert.Equal(2, Controller.level);
        Assert.Equal("Level Bonus: $5000", Play.Get<Text>("Level_Bonus").text);
        Assert.Equal("Level: 1", Play.Get<Text>("Level_Text").text);
        Assert.Equal("5700", Play.Get<Text>("Money").text);
        Assert.Equal("1st", Play.Get<Text>("Position_Text").text);

        // Next saves level 2, requests an interstitial and opens Level_02.
        play.Do("click ScoreTable_Next(Clone) Next", "wait 0.02");
        Assert.Equal(2, PlayerPrefs.GetInt("level"));
        Assert.Contains("Ads: interstitial requested", play.Screen);
        Assert.Contains("scene Level_02 loaded", play.Screen);
    }

    [Fact]
    public void A_loss_pays_1000_keeps_the_level_and_the_table_buttons_do_as_named()
    {
        // The challenger finishes first at z 402, so the player's finish pays 1000 and keeps level
        // 1.
        var play = Play.Raced().Do("move Challenger 0 0 402", "wait 0.02", "move Player_Car 4 0 400", "wait 0.2");
        Assert.Equal(1000f, Controller.money);
        Assert.Equal(1, Controller.level);
        Assert.Equal("2nd", Play.Get<Text>("Position_Text").text);
        // Restart reloads Level_01, which with the boot load makes two loads.
        play.Do("click ScoreTable_Restart(Clone) MoreGames", "click ScoreTable_Restart(Clone) Ranking", "click ScoreTable_Restart(Clone) Restart", "wait 0.02");
        Assert.Contains("opens market://search?q=", play.Screen);
        Assert.Contains("GPGS: leaderboard requested", play.Screen);
        Assert.Equal(2, play.Count("scene Level_01 loaded"));

        // After a win, the Next table's MainMenu opens the scene for the new level 2, and its Shop
        // opens scene 5.
        play = Play.Raced().Do("move Player_Car 4 0 400", "wait 0.2", "click ScoreTable_Next(Clone) MainMenu", "wait 0.02");
        Assert.Contains("scene Level_02 loaded", play.Screen);
        play = Play.Raced().Do("move Player_Car 4 0 400", "wait 0.2", "click ScoreTable_Next(Clone) Shop", "wait 0.02");
        Assert.Equal(5, Application.loadedLevel);
    }
}
