/*
 * Checks traffic spawning, crash reporting and removal, and the objects that hold cars in place:
 * the challenger's lane, the side blocks that follow the player, the blocker behind the start, and
 * the guard that keeps traffic from hitting the player.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class TrafficTests
{
    static GameObject Player { get { return GameObject.Find("Player"); } }

    [Fact]
    public void Traffic_spawns_reports_a_crash_once_and_goes_when_passed_or_far()
    {
        var play = Play.Driving();
        var traffic = Engine.Objects.Where(o => o.name == "Traffic_Car(Clone)").ToArray();
        Assert.Equal(2, traffic.Length);
        Assert.Equal(new Vector3(0, 0, 150), traffic[0].transform.position);
        Assert.Equal(new Vector3(-4, 0, 180), traffic[1].transform.position);

        // Putting a traffic car on the player at (4, 0, 5) prints one crash line over 0.3 s, not
        // one per frame.
        play.Do("move Traffic_Car(Clone) 4 0 5", "wait 0.3");
        Assert.Equal(1, play.Count("crashed with player"));
        Assert.True(traffic[0].transform.GetChild(0).GetComponent<Vehicles_Collider>().crashed);

        // With the player at z 100, the passed car at z 150 is removed. The car at z 180 stays
        // until it is moved far ahead to z 400.
        play.Do("move Player_Car 4 0 100", "wait 0.1");
        Assert.True(traffic[0] == null);
        Assert.False(traffic[1] == null);
        play.Do("move Traffic_Car(Clone) -4 0 400", "wait 0.1");
        Assert.True(traffic[1] == null);
    }

    [Fact]
    public void Lanes_side_blocks_the_blocker_and_the_detector_hold_the_cars_where_they_belong()
    {
        var play = Play.Raced().Until(() => GameObject.Find("Challenger").transform.position.z > 125).Do("wait 1");
        // The racing challenger keeps to x 1.5. Side_Left follows the player's z at x -10, and
        // Side_Right sits at x 14.
        Assert.Equal(1.5f, GameObject.Find("Challenger").transform.position.x);
        Assert.Equal(Player.transform.position.z, GameObject.Find("Side_Left").transform.position.z);
        Assert.Equal((-10f, 14f), (GameObject.Find("Side_Left").transform.position.x, GameObject.Find("Side_Right").transform.position.x));

        var clone = Object.Instantiate(GameObject.Find("Challenger"));
        // Instantiate here keeps the plain Challenger name without (Clone).
        Assert.Equal("Challenger", clone.name);

        play = Play.Driving().Do("move Player_Car 4 0 100", "wait 0.02", "move Player_Car 4 0 50", "wait 0.02");
        // Moving back from z 100 to 50 is stopped by the blocker at z 60, which leaves the car at
        // 65.
        Assert.Equal(60f, GameObject.Find("Blocker").transform.position.z);
        Assert.Equal(65f, Player.transform.position.z);

        // Traffic placed at x 1.5 beside the player causes no crash, and the player stays near x
        // 4.5.
        play = Play.Driving().Do("move Traffic_Car(Clone) 1.5 0 5", "wait 0.5");
        Assert.Equal(0, play.Count("crashed with player"));
        Assert.InRange(Player.transform.position.x, 4.4f, 4.6f);
    }
}
