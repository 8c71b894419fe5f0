using System;
using Android.Runtime;

namespace Com.Facebook.Ads {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.facebook.ads']/interface[@name='Ad']"
	[global::Android.Runtime.Register ("com/facebook/ads/Ad", "", "Com.Facebook.Ads.IAdInvoker")]
	public interface IAd : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads']/interface[@name='Ad']/method[@name='destroy' and count(parameter)=0]"
		[Register ("destroy", "()V", "GetDestroyHandler:Com.Facebook.Ads.IAdInvoker, AN")]
		void Destroy ();


		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads']/interface[@name='Ad']/method[@name='loadAd' and count(parameter)=0]"
		[Register ("loadAd", "()V", "GetLoadAdHandler:Com.Facebook.Ads.IAdInvoker, AN")]
		void LoadAd ();


		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads']/interface[@name='Ad']/method[@name='isAdInvalidated' and count(parameter)=0]"
		bool IsAdInvalidated {
			// Read-only property; the Java getter isAdInvalidated is bound here, so the Register
			// attribute sits on the get accessor and not on the property.
			[Register ("isAdInvalidated", "()Z", "GetIsAdInvalidatedHandler:Com.Facebook.Ads.IAdInvoker, AN")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads']/interface[@name='Ad']/method[@name='getPlacementId' and count(parameter)=0]"
		string? PlacementId {
			// Maps to Java getPlacementId; the result may be null, as the nullable return type
			// allows.
			[Register ("getPlacementId", "()Ljava/lang/String;", "GetGetPlacementIdHandler:Com.Facebook.Ads.IAdInvoker, AN")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads']/interface[@name='Ad']/method[@name='setExtraHints' and count(parameter)=1 and parameter[1][@type='com.facebook.ads.ExtraHints']]"
		[Register ("setExtraHints", "(Lcom/facebook/ads/ExtraHints;)V", "GetSetExtraHints_Lcom_facebook_ads_ExtraHints_Handler:Com.Facebook.Ads.IAdInvoker, AN")]
		void SetExtraHints (global::Com.Facebook.Ads.ExtraHints? p0);
	}
}
