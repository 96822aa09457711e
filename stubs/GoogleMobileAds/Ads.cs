// Stand-in for the ad plug-in's public classes. There is no ad network here: a loaded request is
// ready to show, a shown or destroyed ad is no longer loaded, and each step prints one "ad:" line.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize(320, 50);
        public readonly int width, height;

        public AdSize(int width, int height)
        {
            this.width = width;
            this.height = height;
        }
    }

    public class AdRequest
    {
        readonly List<string> targeting = new List<string>();

        public override string ToString() => targeting.Count == 0 ? "a plain request" : string.Join(", ", targeting);

        public class Builder
        {
            readonly AdRequest request = new AdRequest();

            Builder With(string what)
            {
                request.targeting.Add(what);
                return this;
            }

            public Builder AddTestDevice(string deviceId) => With("test device " + deviceId);
            public Builder SetGender(Gender gender) => With("gender " + gender);
            public Builder SetBirthday(DateTime birthday) => With("birthday " + birthday.ToString("yyyy-MM-dd"));
            public Builder TagForChildDirectedTreatment(bool childDirected) => With("child-directed " + childDirected);
            public Builder AddExtra(string key, string value) => With(key + "=" + value);
            public AdRequest Build() => request;
        }
    }

    public class BannerView
    {
        readonly string adUnitId;
        readonly AdSize size;
        readonly AdPosition position;

        public BannerView(string adUnitId, AdSize size, AdPosition position)
        {
            this.adUnitId = adUnitId;
            this.size = size;
            this.position = position;
        }

        public void LoadAd(AdRequest request) =>
            Engine.Print($"ad: banner {adUnitId} {size.width}x{size.height} at {position} loaded with {request}");
    }

    public class InterstitialAd
    {
        readonly string adUnitId;
        bool loaded;

        public InterstitialAd(string adUnitId) => this.adUnitId = adUnitId;

        public void LoadAd(AdRequest request)
        {
            // IsLoaded becomes true here at once with no network. The plug-in's real interstitial
            // loads asynchronously and is loaded only once an ad arrives, which can fail.
            loaded = true;
            Engine.Print($"ad: interstitial {adUnitId} loaded with {request}");
        }

        public bool IsLoaded() => loaded;

        public void Show()
        {
            if (!loaded) return;
            loaded = false;
            Engine.Print($"ad: interstitial {adUnitId} shown");
        }

        public void Destroy()
        {
            loaded = false;
            Engine.Print($"ad: interstitial {adUnitId} destroyed");
        }
    }
}
