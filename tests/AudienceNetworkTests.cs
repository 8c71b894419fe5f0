/*
 * Exercises the ad SDK binding against Host: init settings with their listener callback, the
 * initialized flag, predefined and constructed errors and sizes, an AdView's load and destroy,
 * per-placement format lookup and the JNI wrapper's type check. Initialize builds the settings
 * chain and returns whatever result its listener captured. Host keeps one set of state for the
 * whole process, so the assembly attribute turns off parallel test runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Runtime;
using Com.Facebook.Ads;
using Device;
using Xunit;

// The stand-in keeps one device's state for the process, as a device does: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AN.Tests
{
    public class AudienceNetworkTests
    {
        /// <summary>
        /// Derives from Java.Lang.Object so the Java-side builder can accept it; OnInitialized only
        /// stores the result.
        /// </summary>
        class InitListener : Java.Lang.Object, AudienceNetworkAds.IInitListener
        {
            public AudienceNetworkAds.IInitResult Result;
            public void OnInitialized(AudienceNetworkAds.IInitResult p0) => Result = p0;
        }

        static AudienceNetworkAds.IInitResult Initialize(IList<string> placementIds)
        {
            var listener = new InitListener();
            AudienceNetworkAds.BuildInitSettings(Application.Context)
                .WithInitListener(listener)
                .WithMediationService("TEST_MEDIATION")
                .WithPlacementIds(placementIds)
                .Initialize();
            // Read straight after Initialize returns, so the callback must arrive during that
            // call; a later callback leaves Result null and the caller's assertions throw.
            return listener.Result;
        }

        [Fact]
        public void InitSettingsInitializeTheSdkAndCallTheListenerBack()
        {
            AudienceNetworkAds.IInitResult result = Initialize(new List<string> { "TEST_PLACEMENT_ID" });
            Assert.True(result.IsSuccess);
            // A successful result carries no message.
            Assert.Null(result.Message);
            Assert.True(AudienceNetworkAds.IsInitialized(Application.Context));
        }

        [Fact]
        public void AnEmptyPlacementListFailsWithAMessage()
        {
            AudienceNetworkAds.IInitResult result = Initialize(new List<string>());
            Assert.False(result.IsSuccess);
            // An empty placement list still calls the listener back, with a failure naming the
            // placement.
            Assert.Contains("placement", result.Message);
        }

        [Fact]
        public void InitializeMarksTheSdkInitialized()
        {
            AudienceNetworkAds.Initialize(Application.Context);
            Assert.True(AudienceNetworkAds.IsInitialized(Application.Context));
        }

        [Fact]
        public void ErrorsKeepTheirCodesAndMessages()
        {
            AdError[] predefined = { AdError.AdAssetsUnsupportedTypeError, AdError.AdPresentationError, AdError.BrokenMediaError,
                AdError.CacheError, AdError.LoadTooFrequently, AdError.MediationError, AdError.NetworkError, AdError.NoFill,
                AdError.ServerError, AdError.ShowCalledBeforeLoadError };
            // Equal distinct counts prove that no two of the ten predefined errors share a code,
            // and the next line checks the same for their messages.
            Assert.Equal(predefined.Length, predefined.Select(e => e.ErrorCode).Distinct().Count());
            Assert.Equal(predefined.Length, predefined.Select(e => e.ErrorMessage).Distinct().Count());
            var made = new AdError(4242, "test message");
            Assert.Equal((4242, "test message"), (made.ErrorCode, made.ErrorMessage));
            // InternalError keeps the code it is given, here 77.
            Assert.Equal(77, AdError.InternalError(77).ErrorCode);
        }

        [Fact]
        public void SizesKeepTheirWidthsAndHeights()
        {
            Assert.Equal((320, 50), (AdSize.Banner32050.Width, AdSize.Banner32050.Height));
            // The three height-only sizes are checked for height alone.
            Assert.Equal(new[] { 50, 90, 250 }, new[] { AdSize.BannerHeight50, AdSize.BannerHeight90, AdSize.RectangleHeight250 }.Select(s => s.Height));
            var made = new AdSize(300, 250);
            Assert.Equal((300, 250), (made.Width, made.Height));
            AdSize custom = AdSize.FromWidthAndHeight(728, 90);
            Assert.Equal((728, 90), (custom.Width, custom.Height));
        }

        [Fact]
        public void AnAdViewLoadsAndIsInvalidatedOnceDestroyed()
        {
            var adView = new AdView(Application.Context, "TEST_BANNER_ID", AdSize.BannerHeight90);
            adView.LoadAd();
            // The shown record joins kind, placement id and width x height; this height-only size
            // records its width as -1.
            Assert.Contains("banner TEST_BANNER_ID -1x90", Host.AdsShown);
            Assert.Equal("TEST_BANNER_ID", adView.PlacementId);
            Assert.False(adView.IsAdInvalidated);
            adView.Destroy();
            Assert.True(adView.IsAdInvalidated);
        }

        [Fact]
        public void OnlyAPlacementThatAnAdWasMadeWithHasAKnownFormat()
        {
            // Taken before any AdView exists, so this is the value for an unknown placement.
            int unknown = AudienceNetworkAds.GetAdFormatForPlacement(Application.Context, "TEST_FORMAT_ID");
            // Only constructing the view, without LoadAd, is enough to register the placement's
            // format.
            new AdView(Application.Context, "TEST_FORMAT_ID", AdSize.BannerHeight50);
            Assert.NotEqual(unknown, AudienceNetworkAds.GetAdFormatForPlacement(Application.Context, "TEST_FORMAT_ID"));
            Assert.Equal(unknown, AudienceNetworkAds.GetAdFormatForPlacement(Application.Context, "NEVER_MADE_ID"));
        }

        [Fact]
        public void AnInvokerRefusesAnObjectOfAnotherClass()
        {
            // Asking for an IInitResult wrapper over an AdError's handle must throw instead of
            // wrapping it; DoNotTransfer leaves the handle owned by NoFill.
            Assert.Throws<InvalidCastException>(() =>
                Java.Lang.Object.GetObject<AudienceNetworkAds.IInitResult>(AdError.NoFill.Handle, JniHandleOwnership.DoNotTransfer));
        }
    }
}
