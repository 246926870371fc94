/*
 * Shows a cached interstitial 0.2 s after this object starts, then one second later requests
 * another so that a later show finds one loaded.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ChartBoost_Show : MonoBehaviour
{
    public virtual IEnumerator Start()                                  {
        yield return new WaitForSeconds(0.2f);
        ChartboostAd.Instance().ShowInterstitialAd(null);
        yield return new WaitForSeconds(1);
        ChartboostAd.Instance().LoadInterstitialAd(true);
    }
    public virtual void Main()
    {
    }
}
