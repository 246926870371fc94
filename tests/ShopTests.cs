/*
 * Checks the shop scene: loading the saved car choice and skins, stepping between five cars, and
 * buying with money or through the store. It also checks rewarded videos, interstitials, closing
 * back to a level, and item objects that unlock cars. Saved values come from TempPrefs lines such
 * as player_object 2 and are read back through Shop's statics and PlayerPrefs.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ShopTests
{
    static bool Active(string name) { return Play.Object(name).activeSelf; }

    // The shown car is renamed Player_Car, so the cars are reached through av's links.
    static GameObject ShopCar(int n) { return (GameObject)typeof(av).GetField("player_0" + n).GetValue(Play.Get<av>("Player_Object_Update")); }

    /// <summary>
    /// Returns the name of the texture on the second material of the car's first child, which the
    /// saved item_c choice sets.
    /// </summary>
    static string Skin(int n) { return ShopCar(n).transform.GetChild(0).GetComponent<Renderer>().materials[1].mainTexture.name; }

    [Fact]
    public void The_shop_loads_the_saved_cars_and_the_arrows_step_through_them_within_bounds()
    {
        // Car 2 is saved as the shown car but is not owned, and car 3 is owned with item_c 4.
        var prefs = Play.TempPrefs("player_object\tint\t2\nplayer_object_03\tint\t1\nplayer_object_03_item_c\tint\t4\n");
        var play = new Play(prefs).Do("wait 2.1", "load Shop", "wait 0.1");
        Assert.Equal(2, Shop.player_object);
        Assert.True(ShopCar(2).activeSelf && !ShopCar(1).activeSelf);
        // An unowned car shows Buy and a price of 60000, hides the item canvases, and has bars of
        // speed 0.52 and power 0.34.
        Assert.True(Active("Button_Buy") && !Active("Canvas_item_b") && !Active("Canvas_item_c"));
        Assert.Equal("60000", Play.Get<Text>("Price").text);
        Assert.Equal((0.52f, 0.34f), (Play.Object("Speed_Bar").transform.localScale.x, Play.Object("Power_Bar").transform.localScale.x));

        // Right saves the new choice at once. Owned car 3 hides Buy, shows the item canvases and
        // wears item_c_04.
        play.Do("click Shop Right", "wait 0.02");
        Assert.Equal(3, PlayerPrefs.GetInt("player_object"));
        Assert.True(ShopCar(3).activeSelf && !ShopCar(2).activeSelf);
        Assert.True(!Active("Button_Buy") && Active("Canvas_item_b") && Active("Canvas_item_c"));
        Assert.Equal((0.56f, 0.55f), (Play.Object("Speed_Bar").transform.localScale.x, Play.Object("Power_Bar").transform.localScale.x));
        Assert.Equal("item_c_04", Skin(3));

        // From car 2, three more Right clicks reach car 5, the last one, and hide the right arrow.
        play.Do("click Shop Right", "click Shop Right", "click Shop Right", "wait 0.02");
        Assert.Equal(5, Shop.player_object);
        Assert.False(Active("button_right"));
        // Five Left clicks from car 5 stop at car 1. With no item_c saved for car 1, it shows
        // item_c_01.
        for (int i = 0; i < 5; i++) play.Do("click Shop Left");
        play.Do("wait 0.02");
        Assert.Equal((1, 1), (Shop.player_object, PlayerPrefs.GetInt("player_object")));
        Assert.True(Active("button_right") && !Active("button_left"));
        Assert.Equal("item_c_01", Skin(1));
    }

    [Fact]
    public void Challengers_that_start_in_the_same_frame_each_draw_their_own_skin()
    {
        var play = new Play().Do("wait 2.1");
        // Eight Body clones marked as challengers all start in the same frame. More than one
        // distinct texture among them shows that they do not all draw the same skin.
        var bodies = new Renderer[8];
        for (int i = 0; i < 8; i++) {
            var body = Object.Instantiate(Play.Object("Body"));
            body.GetComponent<item_c_update>().challenger = true;
            bodies[i] = body.GetComponent<Renderer>();
            // A clone would share the original's materials, so each gets its own.
            bodies[i].materials = new[] { new Material(), new Material() };
        }
        play.Do("wait 0.1");
        Assert.True(bodies.Select(b => b.materials[1].mainTexture).Distinct().Count() > 1);
    }

    [Fact]
    public void Closing_on_a_locked_car_falls_back_to_car_1_and_opens_the_level_and_Escape_closes_too()
    {
        // Right moves to car 2, which is locked, so Close falls back to car 1 in memory while
        // prefs keep 2, and opens scene 1 for level 1 with car 1 shown.
        var play = new Play().Do("wait 2.1", "load Shop", "wait 0.1", "click Shop Right", "wait 0.02", "click Shop Close", "wait 0.02");
        Assert.Equal(1, Shop.player_object);
        Assert.Equal(2, PlayerPrefs.GetInt("player_object"));
        Assert.Equal(1, Application.loadedLevel);
        Assert.True(Play.Get<av>("Cars").player_01.activeSelf);

        // Escape in the shop closes it the same way, back to scene 1.
        play.Do("load Shop", "wait 0.1", "press Escape", "wait 0.04");
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void Buying_pays_and_unlocks_with_enough_money_and_otherwise_asks_the_store_which_answers_unpaid()
    {
        // With 70000 saved and car 2 shown, Buy pays 60000, leaving 10000 in memory and prefs. It
        // marks car 2 owned and plays the money sound.
        var prefs = Play.TempPrefs("money\tint\t70000\nplayer_object\tint\t2\n");
        var play = new Play(prefs).Do("wait 2.1", "load Shop", "wait 0.1", "click Shop Buy", "wait 0.02");
        Assert.Equal(10000f, Controller.money);
        Assert.Equal((1, 1, 10000), (Shop.player_object_02, PlayerPrefs.GetInt("player_object_02"), PlayerPrefs.GetInt("money")));
        Assert.Contains("Audio_Controller plays money once", play.Screen);
        Assert.False(Active("Button_Buy"));

        // With 10000 left, Buy on car 3 goes to the store. The store answers unpaid, so the car
        // stays locked and the money unchanged.
        play.Do("click Shop Right", "click Shop Buy", "wait 0.02");
        Assert.Contains("GoogleIAB: purchase item03 requested, answered unpaid", play.Screen);
        Assert.Equal((0, 10000f), (Shop.player_object_03, Controller.money));
        Assert.True(Active("Button_Buy"));

        // Without the full version, Buy shows the offer canvas and makes no second store request.
        Shop.fullversion = false;
        play.Do("click Shop Buy", "wait 0.02");
        Assert.NotNull(GameObject.Find("Canvas_FullVersion(Clone)"));
        Assert.Equal(1, play.Count("requested, answered unpaid"));
    }

    [Fact]
    public void A_rewarded_video_pays_5000_a_second_later_three_times_then_the_button_goes()
    {
        var play = new Play().Do("wait 2.1", "load Shop", "wait 0.1");
        for (int i = 1; i <= 3; i++)
        {
            // Each video pays 5000 only after about a second: not yet at 0.9 s, but paid by 1.1 s.
            // The extra click on the third round adds no request, since the count stays at 3.
            play.Do("click AdButton Button_Video", "wait 0.9", i == 3 ? "click AdButton Button_Video" : "wait 0");
            Assert.Equal(5000f * (i - 1), Controller.money);
            play.Do("wait 0.2");
            Assert.Equal(5000f * i, Controller.money);
        }
        Assert.Equal(3, play.Count("Ads: rewarded video requested"));
        Assert.Null(GameObject.Find("Video"));
        // After three rewards the Video object is gone and can_show is 4, and a later shop visit
        // in the same run keeps it gone.
        Assert.Equal(4, AdButton.can_show);

        play.Do("wait 2.1", "load Shop", "wait 0.1");
        Assert.Null(GameObject.Find("Video"));
    }

    [Fact]
    public void Interstitials_load_at_boot_show_three_seconds_later_and_again_in_the_shop()
    {
        // One interstitial is loaded by 3 s and shown between 3 and 4.2 s, and another is loaded
        // after the showing. Entering the shop shows that one, and a second later another is
        // requested and loaded.
        var play = new Play().Do("wait 3");
        Assert.Equal(1, play.Count("Chartboost: interstitial loaded"));
        Assert.Equal(0, play.Count("Chartboost: interstitial shown"));
        play.Do("wait 1.2");
        Assert.Equal((2, 1), (play.Count("Chartboost: interstitial loaded"), play.Count("Chartboost: interstitial shown")));
        play.Do("load Shop", "wait 0.3");
        Assert.Equal(2, play.Count("Chartboost: interstitial shown"));
        play.Do("wait 1");
        Assert.Contains("Ads: interstitial requested", play.Screen);
        Assert.Equal(3, play.Count("Chartboost: interstitial loaded"));
    }

    [Fact]
    public void An_item_with_bg_2_to_6_unlocks_and_saves_its_car_when_it_starts()
    {
        var play = new Play().Do("wait 2.1", "load Shop", "wait 0.1");
        // bg 4 unlocks and saves car 4, while bg 7 leaves cars 5 and 6 locked.
        new GameObject("Item").AddComponent<item>().bg = 4;
        new GameObject("Item").AddComponent<item>().bg = 7;
        play.Do("wait 0.02");
        Assert.Equal((1, 1), (Shop.player_object_04, PlayerPrefs.GetInt("player_object_04")));
        Assert.Equal((0, 0), (Shop.player_object_05, Shop.player_object_06));
    }
}
