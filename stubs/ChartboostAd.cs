// Stand-in for the Chartboost interstitial-ad plug-in. No ad network is reached: a loaded ad is
// "shown" as a printed screen line.
using System;
using UnityEngine;

public class ChartboostAd
{
    static ChartboostAd instance;
    bool loaded;

    public static ChartboostAd Instance() { return instance ?? (instance = new ChartboostAd()); }

    public void LoadInterstitialAd(bool cache)
    {
        loaded = true;
        MonoBehaviour.print("Chartboost: interstitial loaded");
    }

    /// <summary>Shows, and prints, only an ad that was loaded; each ad shows once.</summary>
    public void ShowInterstitialAd(Action callback)
    {
        if (!loaded) return;
        loaded = false;
        MonoBehaviour.print("Chartboost: interstitial shown");
        callback?.Invoke();
    }
}
