// Stand-in for the AppLovin MAX binding (an ad service, plain): the SDK initializes, and an
// interstitial loads and shows, each told to its listener on the main looper. Only a test's own
// call makes a load or a display fail.
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Com.Applovin.Mediation;
using Device;

namespace Com.Applovin.Sdk
{
	[Register ("com/applovin/sdk/AppLovinSdk", DoNotGenerateAcw = true)]
	public sealed class AppLovinSdk : Java.Lang.Object
	{
		static readonly AppLovinSdk instance = new AppLovinSdk ();

		public static AppLovinSdk GetInstance (Context context) => instance;
		public string MediationProvider { get; set; }

		public static void InitializeSdk (Context context, ISdkInitializationListener listener) =>
			new Handler ().PostDelayed (() => listener.OnSdkInitialized (new Configuration ()), 0);

		public interface ISdkInitializationListener : IJavaObject
		{
			void OnSdkInitialized (IAppLovinSdkConfiguration config);
		}

		sealed class Configuration : Java.Lang.Object, IAppLovinSdkConfiguration
		{
		}
	}

	public interface IAppLovinSdkConfiguration : IJavaObject
	{
	}
}

namespace Com.Applovin.Mediation
{
	public interface IMaxAd : IJavaObject
	{
	}

	public interface IMaxError : IJavaObject
	{
	}

	public interface IMaxAdListener : IJavaObject
	{
		void OnAdLoaded (IMaxAd p0);
		void OnAdDisplayed (IMaxAd p0);
		void OnAdHidden (IMaxAd p0);
		void OnAdClicked (IMaxAd p0);
		void OnAdLoadFailed (string p0, IMaxError p1);
		void OnAdDisplayFailed (IMaxAd p0, IMaxError p1);
		void OnAdRevenuePaid (IMaxAd p0);
	}
}

namespace Com.Applovin.Mediation.Ads
{
	[Register ("com/applovin/mediation/ads/MaxInterstitialAd", DoNotGenerateAcw = true)]
	public class MaxInterstitialAd : Java.Lang.Object, IMaxAd
	{
		/// <summary>How many of the next loads, and of the next displays, fail: a test's alone to set.</summary>
		public static int FailingLoads, FailingShows;
		readonly string adUnitId;
		IMaxAdListener listener;
		bool loaded;

		public MaxInterstitialAd (string adUnitId, Activity activity) { this.adUnitId = adUnitId; }

		public void SetListener (IMaxAdListener listener) => this.listener = listener;

		public void LoadAd () => new Handler ().PostDelayed (() => {
			if (FailingLoads > 0) {
				FailingLoads--;
				listener?.OnAdLoadFailed (adUnitId, new MaxError ());
			} else {
				loaded = true;
				listener?.OnAdLoaded (this);
			}
		}, 0);

		public void ShowAd ()
		{
			if (loaded && FailingShows == 0) {
				loaded = false;
				Host.AdsShown.Add ("interstitial " + adUnitId);
				listener?.OnAdDisplayed (this);
				return;
			}
			if (FailingShows > 0)
				FailingShows--;
			listener?.OnAdDisplayFailed (this, new MaxError ());
		}

		sealed class MaxError : Java.Lang.Object, IMaxError
		{
		}
	}
}
