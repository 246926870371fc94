/*
 * Loads the Effects scene and checks the timed behaviour of the effects it places: delayed growth,
 * spin, motion, a child switched on, and removal of the clones. It also checks the ground marker
 * that follows the mouse and the keys that step the selected effect. Mouse0 places the selected
 * effect and Space steps to the next, so the order of presses decides which clone each test finds.
 * A last test sets Tester's debug flags and checks their one-second delay on saved level and
 * money.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class EffectsTests
{
    [Fact]
    public void A_ring_grows_after_its_delay_holds_and_shrinks_back()
    {
        // Two Space presses before the click select the third effect, the ring, and (427, 240) is
        // the centre of the 854 by 480 screen.
        var play = new Play().Do("wait 2.1", "load Effects", "mouse 427 240", "press Space", "wait 0.2", "release Space", "press Space", "wait 0.2",
            "press Mouse0", "wait 0.02", "release Mouse0", "wait 0.1");
        var ring = GameObject.Find("Ring(Clone)").transform;
        // 0.1 s after placing, the ring is still at scale 1 during its delay. By 0.45 s it is
        // mid-growth, by 0.95 s it holds at 3, and by 2.45 s it is back at 1 on every axis.
        Assert.Equal(1f, ring.localScale.x, 3);
        play.Do("wait 0.35");
        Assert.InRange(ring.localScale.x, 1.5f, 2.9f);
        play.Do("wait 0.5");
        Assert.Equal(new Vector3(3, 3, 3), ring.localScale);
        play.Do("wait 1.5");
        Assert.Equal(1f, ring.localScale.x, 3);
        Assert.Equal(ring.localScale.x, ring.localScale.z);
    }

    [Fact]
    public void Each_effect_moves_spins_scales_switches_on_or_removes_its_object_as_its_fields_say()
    {
        var play = new Play().Do("wait 2.1", "load Effects", "mouse 427 240");
        // Each round places the current effect and steps on, so Smoke, Spark, Ring and Burst are
        // placed in turn. The last round presses nothing.
        foreach (var next in new[] { "Space", "Space", "Space", "None" })
            play.Do("press Mouse0", "wait 0.02", "release Mouse0", "press " + next, "wait 0.12", "release " + next, "wait 0.02");
        Transform smoke = GameObject.Find("Smoke(Clone)").transform, spark = GameObject.Find("Spark(Clone)").transform;
        Transform ring = GameObject.Find("Ring(Clone)").transform, burst = GameObject.Find("Burst(Clone)").transform;
        var flash = burst.GetChild(0).gameObject;
        // Right after placing, the burst's emitter reads a minSize of 0.2 and its flash child is
        // off.
        Assert.Equal(0.2f, burst.GetComponent<ParticleEmitter>().minSize, 3);
        Assert.False(flash.activeSelf);

        play.Do("wait 0.6");
        Assert.True(flash.activeSelf);
        Assert.True(smoke.position.y > 0.9f);
        Assert.NotEqual(0f, spark.position.y);
        Assert.NotEqual(0f, ring.eulerAngles.x);
        // After 0.6 s the burst has turned between 63 and 68.4 degrees about y, that is 0.7 to
        // 0.76 of 90.
        Assert.InRange(burst.eulerAngles.y, 90f * 0.7f, 90f * 0.76f);
        var flashZ = flash.transform.localPosition.z;
        play.Do("wait 0.2");
        // Over the next 0.2 s the flash moves back more than 10 in local z.
        Assert.True(flash.transform.localPosition.z < flashZ - 10);

        play.Do("wait 1");
        // Unity's overloaded == makes a destroyed object equal null, which is how removal is
        // checked here and below.
        Assert.True(flash == null);
        play.Do("wait 3.5");
        Assert.True(smoke == null && spark == null && ring == null);
    }

    [Fact]
    public void The_placer_marker_follows_the_ground_places_at_most_every_tenth_and_the_keys_step_through_effects()
    {
        // The mouse is 20 pixels right of and 10 above the screen centre, which puts the marker on
        // the ground at (20, 0, 10).
        var play = new Play().Do("wait 2.1", "load Effects", "mouse 447 250", "wait 0.02");
        var marker = GameObject.Find("Marker").transform.position;
        Assert.Equal((20f, 0f, 10f), ((float)System.Math.Round(marker.x, 3), (float)System.Math.Round(marker.y, 3), (float)System.Math.Round(marker.z, 3)));
        Assert.Equal("0", Play.Get<GUIText>("Selected").text);

        play.Do("press Mouse0", "wait 0.5", "release Mouse0", "wait 0.02");
        // Holding Mouse0 for 0.5 s places five or six smokes, at most one each tenth of a second,
        // at the marker's x.
        Assert.InRange(play.Count("created Smoke(Clone)"), 5, 6);
        Assert.Equal(20f, GameObject.Find("Smoke(Clone)").transform.position.x, 3);

        var texts = new System.Collections.Generic.List<string>();
        foreach (var key in new[] { "Space", "UpArrow", "DownArrow", "DownArrow", "DownArrow", "UpArrow" })
        {
            play.Do("press " + key, "wait 0.12", "release " + key, "wait 0.02");
            texts.Add(Play.Get<GUIText>("Selected").text);
        }
        // Space and UpArrow step forward and DownArrow steps back. The index wraps both ways over
        // four effects, so 0 down gives 3 and 3 up gives 0.
        Assert.Equal(new[] { "1", "2", "1", "0", "3", "0" }, texts);
    }

    [Fact]
    public void The_debug_toggles_reset_saved_data_then_add_money_one_second_after_start()
    {
        var play = new Play(Play.TempPrefs("level\tint\t3\nmoney\tint\t100\n"));
        var tester = Play.Get<Tester>("Tester");
        // All three flags are set before any wait has run a frame.
        tester.resert_vars = tester.add_money_small = tester.add_money_big = true;
        play.Do("wait 0.9");
        // At 0.9 s the saved level is untouched. By 1.1 s it is reset to 0, while the in-memory
        // money keeps its loaded 100 and gains 60000 and 8800000.
        Assert.Equal(3, PlayerPrefs.GetInt("level"));
        play.Do("wait 0.2");
        Assert.Equal(0, PlayerPrefs.GetInt("level"));
        Assert.Equal(100f + 60000 + 8800000, Controller.money);
    }
}
