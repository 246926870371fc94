// Stand-ins for the two service components that the scenes hold: the ad service on the object "Ads"
// (banner, interstitial and rewarded video) and the leaderboard on "GPGS". No service is reached:
// each request is printed. Both are kept across scene loads, as the scripts expect.
using UnityEngine;

public class Ads_Service : MonoBehaviour
{
    public virtual void Awake() { DontDestroyOnLoad(gameObject); }
    public virtual void Banner_Show() { print("Ads: banner shown"); }
    public virtual void Banner_Hide() { print("Ads: banner hidden"); }
    public virtual void Show() { print("Ads: interstitial requested"); }
    public virtual void Video_Show() { print("Ads: rewarded video requested"); }
}

public class GPGS_Service : MonoBehaviour
{
    public virtual void Awake() { DontDestroyOnLoad(gameObject); }
    public virtual void Ranking() { print("GPGS: leaderboard requested"); }
}
