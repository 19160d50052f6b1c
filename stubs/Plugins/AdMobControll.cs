// Stand-in for the ad network: a reward video becomes ready when requested and plays at once when
// shown; interstitials are only printed. No ads are fetched or shown.
using System;
using UnityEngine;

public class AdMobControll : MonoBehaviour
{
    bool videoLoaded;
    bool videoViewed;

    public void RequestRewardAd() { videoLoaded = true; }

    public bool isVideoLoaded() { return videoLoaded; }

    public void destroyAdVideo() { videoLoaded = false; }

    public bool ShowAdVideo()
    {
        if (!videoLoaded)
        {
            return false;
        }
        Console.WriteLine("[ad] reward video");
        videoLoaded = false;
        videoViewed = true;
        return true;
    }

    // 視聴後に一度だけ true
    public bool getAdVideoView()
    {
        bool viewed = videoViewed;
        videoViewed = false;
        return viewed;
    }

    public void ShowInterstitial() { Console.WriteLine("[ad] interstitial"); }

    public void DestoroyInterstitial() { }
}
