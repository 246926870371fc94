using UnityEngine;
using Xunit;

public class EffectsTests
{
    [Fact]
    public void A_ring_grows_after_its_delay_holds_and_shrinks_back()
    {
        var play = new Play().Do("wait 2.1", "load Effects", "mouse 427 240", "press Space", "wait 0.2", "release Space", "press Space", "wait 0.2",
            "press Mouse0", "wait 0.02", "release Mouse0", "wait 0.1");
        var ring = GameObject.Find("Ring(Clone)").transform;
        Assert.Equal(1f, ring.localScale.x, 3);
        play.Do("wait 0.35");
        Assert.InRange(ring.localScale.x, 1.5f, 2.9f);
        play.Do("wait 0.5");
        Assert.Equal(new Vector3(3, 3, 3), ring.localScale);
        play.Do("wait 1.5");
        Assert.Equal(1f, ring.localScale.x, 3);
        Assert.Equal(ring.localScale.x, ring.localScale.z);
    }
}
