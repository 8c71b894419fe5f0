/*
 * Checks MainActivity's interstitial handling through Host. Open launches the app, sets how many
 * loads and shows of MaxInterstitialAd fail, then taps into MainActivity; Shown counts AdsShown
 * entries for the interstitial unit.
 */
using System.Linq;
using Com.Applovin.Mediation.Ads;
using Device;
using Xunit;

namespace App2.Tests
{
    public class InterstitialTests
    {
        static int Shown => Host.AdsShown.Count(ad => ad == "interstitial YOUR_MAX_AD_UNIT_ID");

        /// <summary>Launches the app, lets a test set up the ad service, then opens MainActivity.</summary>
        static void Open(int failingLoads = 0, int failingShows = 0)
        {
            Host.Launch(typeof(MainActivity).Assembly);
            // Set between Launch and the tap, so the failures apply to loads made once
            // MainActivity opens.
            MaxInterstitialAd.FailingLoads = failingLoads;
            MaxInterstitialAd.FailingShows = failingShows;
            Assert.True(Host.Tap("Image#0"));
        }

        [Fact]
        public void TheAdIsShownOnceTheSdkIsInitializedAndTheAdLoaded()
        {
            Open();
            Assert.Equal(1, Shown);
        }

        [Fact]
        public void AFailedLoadIsRetriedOnlyOnceTheDoublingDelayHasPassed()
        {
            Open(failingLoads: 2);
            // After two failed loads the retries wait 6000 ms in total: nothing shows at 5999 ms,
            // and the ad appears one millisecond later.
            Host.Wait(5999);
            Assert.Equal(0, Shown);
            Host.Wait(1);
            Assert.Equal(1, Shown);
        }

        [Fact]
        public void AFailedDisplayLoadsAgain()
        {
            Open(failingShows: 1);
            Assert.Equal(1, Shown);
        }

        [Fact]
        public void TheFifthBottomMenuClickLoadsAndShowsANewAd()
        {
            Open();
            for (int click = 1; click <= 4; click++)
            {
                Host.Tap("Back");
            }
            Assert.Equal(1, Shown);
            // Four taps leave the count at one; the fifth loads and shows a second ad.
            Host.Tap("Back");
            Assert.Equal(2, Shown);
        }
    }
}
