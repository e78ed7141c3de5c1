// Stand-in for the ad service's SDK (not the SDK itself): the members that
// GoogleMobileAdsDemoScript calls. No ad network is reached; a banner loads at once.
#pragma warning disable CS0067 // no ad is clicked or fails here
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize();
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message;
    }

    /// <summary>
    /// What a request asks for, set through its Builder.
    /// </summary>
    public class AdRequest
    {
        public const string TestDeviceSimulator = "SIMULATOR";

        List<string> appareils_test = new List<string>();
        List<string> mots_cles = new List<string>();
        Dictionary<string, string> extras = new Dictionary<string, string>();
        Gender genre;
        DateTime? anniversaire;
        bool? enfants;

        public class Builder
        {
            AdRequest requete = new AdRequest();

            public Builder AddTestDevice(string deviceId)
            {
                requete.appareils_test.Add(deviceId);
                return this;
            }

            public Builder AddKeyword(string keyword)
            {
                requete.mots_cles.Add(keyword);
                return this;
            }

            public Builder SetGender(Gender gender)
            {
                requete.genre = gender;
                return this;
            }

            public Builder SetBirthday(DateTime birthday)
            {
                requete.anniversaire = birthday;
                return this;
            }

            public Builder TagForChildDirectedTreatment(bool tagForChildDirectedTreatment)
            {
                requete.enfants = tagForChildDirectedTreatment;
                return this;
            }

            public Builder AddExtra(string key, string value)
            {
                requete.extras[key] = value;
                return this;
            }

            public AdRequest Build()
            {
                return requete;
            }
        }
    }

    /// <summary>
    /// A banner that loads without a network and logs when it is shown.
    /// </summary>
    public class BannerView
    {
        string adUnitId;
        AdPosition position;

        public event EventHandler<EventArgs> AdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;
        public event EventHandler<EventArgs> AdOpened;
        public event EventHandler<EventArgs> AdClosing;
        public event EventHandler<EventArgs> AdClosed;
        public event EventHandler<EventArgs> AdLeftApplication;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            this.adUnitId = adUnitId;
            this.position = position;
        }

        public void LoadAd(AdRequest request)
        {
            AdLoaded?.Invoke(this, EventArgs.Empty);
        }

        public void Show()
        {
            Debug.Log("Banner " + adUnitId + " shown at " + position);
        }
    }
}
