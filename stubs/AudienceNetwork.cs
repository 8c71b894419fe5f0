// Stand-in for the Audience Network SDK's Java side (an ad service, plain): classes under their JNI
// names with members named as in Java, reached through the AN binding's JNI calls alone. Ads fill.
using System.Collections;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Device;
using Java.Interop;

namespace AudienceNetwork.JavaSide
{
	[JniTypeSignature ("com/facebook/ads/AdError")]
	public class AdError
	{
		public static readonly AdError AD_ASSETS_UNSUPPORTED_TYPE_ERROR = new AdError (1, "Ad assets are of an unsupported type");
		public static readonly AdError AD_PRESENTATION_ERROR = new AdError (2, "Ad could not be presented");
		public static readonly AdError BROKEN_MEDIA_ERROR = new AdError (3, "Ad media is broken");
		public static readonly AdError CACHE_ERROR = new AdError (4, "Ad could not be cached");
		public static readonly AdError LOAD_TOO_FREQUENTLY = new AdError (5, "Ad was loaded too frequently");
		public static readonly AdError MEDIATION_ERROR = new AdError (6, "Mediation failed");
		public static readonly AdError NETWORK_ERROR = new AdError (7, "Network is unavailable");
		public static readonly AdError NO_FILL = new AdError (8, "No ad to fill the placement");
		public static readonly AdError SERVER_ERROR = new AdError (9, "Server failed");
		public static readonly AdError SHOW_CALLED_BEFORE_LOAD_ERROR = new AdError (10, "Ad was shown before it loaded");
		readonly int errorCode;
		readonly string errorMessage;

		public AdError (int errorCode, string errorMessage)
		{
			this.errorCode = errorCode;
			this.errorMessage = errorMessage;
		}

		public int getErrorCode () => errorCode;
		public string getErrorMessage () => errorMessage;
		public static AdError internalError (int errorCode) => new AdError (errorCode, "Internal error");
	}

	/// <summary>A width of -1 fills the parent's width.</summary>
	[JniTypeSignature ("com/facebook/ads/AdSize")]
	public class AdSize
	{
		public static readonly AdSize BANNER_320_50 = new AdSize (320, 50);
		public static readonly AdSize BANNER_HEIGHT_50 = new AdSize (-1, 50);
		public static readonly AdSize BANNER_HEIGHT_90 = new AdSize (-1, 90);
		public static readonly AdSize INTERSTITIAL = new AdSize (0, 0);
		public static readonly AdSize RECTANGLE_HEIGHT_250 = new AdSize (-1, 250);
		readonly int width;
		readonly int height;

		public AdSize (int width, int height)
		{
			this.width = width;
			this.height = height;
		}

		public int getWidth () => width;
		public int getHeight () => height;
		public static AdSize fromWidthAndHeight (int width, int height) => new AdSize (width, height);
	}

	[JniTypeSignature ("com/facebook/ads/AudienceNetworkAds")]
	public static class AudienceNetworkAds
	{
		public const int FORMAT_UNKNOWN = 0;
		public const int FORMAT_BANNER = 1;
		internal static readonly Dictionary<string, int> Formats = new Dictionary<string, int> ();
		static bool initialized;

		public static void initialize (Context context) => initialized = true;
		public static bool isInitialized (Context context) => initialized;
		public static InitSettingsImpl buildInitSettings (Context context) => new InitSettingsImpl (context);
		public static int getAdFormatForPlacement (Context context, string placementId) => Formats.GetValueOrDefault (placementId, FORMAT_UNKNOWN);

		[JniTypeSignature ("com/facebook/ads/AudienceNetworkAds$InitSettingsBuilder")]
		public interface InitSettingsBuilder
		{
		}

		[JniTypeSignature ("com/facebook/ads/AudienceNetworkAds$InitResult")]
		public interface InitResult
		{
		}
	}

	[JniTypeSignature ("com/facebook/ads/internal/InitSettingsImpl")]
	public class InitSettingsImpl : AudienceNetworkAds.InitSettingsBuilder
	{
		readonly Context context;
		object listener;
		IList placementIds;

		public InitSettingsImpl (Context context) { this.context = context; }

		public string MediationService { get; private set; }

		public InitSettingsImpl withInitListener (object listener) { this.listener = listener; return this; }
		public InitSettingsImpl withMediationService (string mediationService) { MediationService = mediationService; return this; }
		public InitSettingsImpl withPlacementIds (IList placementIds) { this.placementIds = placementIds; return this; }

		/// <summary>Initializes the SDK, unless the placement ids given are none, and tells the listener.</summary>
		public void initialize ()
		{
			var result = placementIds?.Count == 0
				? new InitResultImpl (false, "No placement can fill: the list of placement ids is empty")
				: new InitResultImpl (true, null);
			if (result.isSuccess ())
				AudienceNetworkAds.initialize (context);
			if (listener != null)
				Jni.Call (listener, "onInitialized", "(Lcom/facebook/ads/AudienceNetworkAds$InitResult;)V", result);
		}
	}

	[JniTypeSignature ("com/facebook/ads/internal/InitResultImpl")]
	public class InitResultImpl : AudienceNetworkAds.InitResult
	{
		readonly bool success;
		readonly string message;

		public InitResultImpl (bool success, string message)
		{
			this.success = success;
			this.message = message;
		}

		public bool isSuccess () => success;
		public string getMessage () => message;
	}

	[JniTypeSignature ("com/facebook/ads/AdView")]
	public class AdView
	{
		readonly string placementId;
		readonly AdSize adSize;
		bool invalidated;

		public AdView (Context context, string placementId, AdSize adSize)
		{
			this.placementId = placementId;
			this.adSize = adSize;
			AudienceNetworkAds.Formats [placementId] = AudienceNetworkAds.FORMAT_BANNER;
		}

		/// <summary>Fills at once, and the banner shows until it is destroyed.</summary>
		public void loadAd ()
		{
			if (!invalidated)
				Host.AdsShown.Add ($"banner {placementId} {adSize.getWidth ()}x{adSize.getHeight ()}");
		}

		public void destroy () => invalidated = true;
		public bool isAdInvalidated () => invalidated;
		public string getPlacementId () => placementId;
		public void setExtraHints (object extraHints) { }
	}
}
