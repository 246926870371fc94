/*
 * Persists across scenes and runs a one-time interstitial ad cycle through the ChartboostAd
 * singleton. It loads an ad after 0.1 s, shows it three seconds later, then loads again so the
 * next show has one ready.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ChartBoost_Load : MonoBehaviour
{
    public virtual IEnumerator Start()                                  {
        Object.DontDestroyOnLoad(transform.gameObject);
        yield return new WaitForSeconds(0.1f);
        ChartboostAd.Instance().LoadInterstitialAd(true);
        yield return new WaitForSeconds(3);
        ChartboostAd.Instance().ShowInterstitialAd(null);
        yield return new WaitForSeconds(1);
        ChartboostAd.Instance().LoadInterstitialAd(true);
    }
    public virtual void Main()
    {
    }
}
