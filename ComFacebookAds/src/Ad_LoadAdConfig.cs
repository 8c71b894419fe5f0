using System;
using Android.Runtime;

namespace Com.Facebook.Ads {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.facebook.ads']/interface[@name='Ad.LoadAdConfig']"
	[global::Android.Runtime.Register ("com/facebook/ads/Ad$LoadAdConfig", "", "Com.Facebook.Ads.IAdLoadAdConfigInvoker")]
	public interface IAdLoadAdConfig : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
	}
}
