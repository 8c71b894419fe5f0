using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Widget;
using Com.Applovin.Mediation.Ads;
using Com.Applovin.Mediation;
using Java.Lang;
using System;
using Com.Applovin.Sdk;

namespace App2
{
    /// <summary>
    /// Starts the interstitial once the SDK reports it is initialised: attaches the listener, then
    /// loads.
    /// </summary>
    internal class MaxInitListener : Java.Lang.Object, AppLovinSdk.ISdkInitializationListener
    {
        
           private MaxInterstitialAd iAd; 
        public MaxInitListener(MaxInterstitialAd iAd)
        {
            this.iAd = iAd;
        }
        void AppLovinSdk.ISdkInitializationListener.OnSdkInitialized(IAppLovinSdkConfiguration p0)
        {
            // Listener goes on before LoadAd so the loaded callback cannot be missed.
            iAd.SetListener(new InterstitialListener(iAd));
            iAd.LoadAd();
        }
    }
}
