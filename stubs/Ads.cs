// Stand-ins for the ad plug-ins: no network, no ads, only what src/ names and calls.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    // Named only by src/GoogleMobileAds/Common/IBannerClient.cs.
    public class AdSize
    {
    }

    public class AdRequest
    {
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
    }
}

public static class EasyGoogleMobileAds
{
    static readonly InterstitialManager manager = new InterstitialManager();

    public static InterstitialManager GetInterstitialManager()
    {
        return manager;
    }
}

/// <summary>
/// One interstitial at a time: prepared for an ad unit, used up when shown.
/// </summary>
public class InterstitialManager
{
    string ready;

    public void PrepareInterstitial(string adUnitId)
    {
        ready = adUnitId;
    }

    public void ShowInterstitial()
    {
        if (ready == null)
        {
            Debug.Log("Interstitial: none is ready");
            return;
        }
        Debug.Log("Interstitial shown: " + ready);
        ready = null;
    }
}
