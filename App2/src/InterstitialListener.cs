/*
 * Drives the interstitial's load-and-show cycle: a successful load shows the ad at once, a failed
 * display reloads it, and a failed load retries after an exponential back-off tracked in
 * retryAttempt.
 */
using Android.OS;
using Com.Applovin.Mediation;
using Com.Applovin.Mediation.Ads;
using System;
using Java.Util.Concurrent;

namespace App2
{
    internal class InterstitialListener : Java.Lang.Object, IMaxAdListener
    {
        private MaxInterstitialAd iAd;
        int retryAttempt;
        public InterstitialListener(MaxInterstitialAd iAd)
        {
            this.iAd = iAd;
            retryAttempt = 0;
        }
        void IMaxAdListener.OnAdClicked(IMaxAd p0)
        {
            
        }

        void IMaxAdListener.OnAdDisplayed(IMaxAd p0)
        {
        }

        void IMaxAdListener.OnAdDisplayFailed(IMaxAd p0, IMaxError p1)
        {
            iAd.LoadAd();
        }

        void IMaxAdListener.OnAdHidden(IMaxAd p0)
        {
        }

        void IMaxAdListener.OnAdLoaded(IMaxAd p0)
        {
            // A success resets the back-off, so the next failure starts again at 2 seconds.
            retryAttempt = 0;
            iAd.ShowAd();
        }

        void IMaxAdListener.OnAdLoadFailed(string p0, IMaxError p1)
        {
            try
            {
                retryAttempt++;
                // The delay doubles with each failure and is capped at 2^6 seconds: attempt 1
                // waits 2 s, attempt 3 waits 8 s, and attempt 6 or later waits 64 s.
                long delayMillis = TimeUnit.Seconds.ToMillis((long)Math.Pow(2, Math.Min(6, retryAttempt)));

                new Handler().PostDelayed(()=> {

                    iAd.LoadAd();
                }, delayMillis);
            } catch { }
        }

        void IMaxAdListener.OnAdRevenuePaid(IMaxAd p0)
        {
        }
    }
}
