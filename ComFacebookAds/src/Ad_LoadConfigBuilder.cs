using System;
using Android.Runtime;

namespace Com.Facebook.Ads {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.facebook.ads']/interface[@name='Ad.LoadConfigBuilder']"
	[global::Android.Runtime.Register ("com/facebook/ads/Ad$LoadConfigBuilder", "", "Com.Facebook.Ads.IAdLoadConfigBuilderInvoker")]
	public interface IAdLoadConfigBuilder : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads']/interface[@name='Ad.LoadConfigBuilder']/method[@name='build' and count(parameter)=0]"
		[Register ("build", "()Lcom/facebook/ads/Ad$LoadAdConfig;", "GetBuildHandler:Com.Facebook.Ads.IAdLoadConfigBuilderInvoker, AN")]
		global::Com.Facebook.Ads.IAdLoadAdConfig? Build ();


		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads']/interface[@name='Ad.LoadConfigBuilder']/method[@name='withBid' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("withBid", "(Ljava/lang/String;)Lcom/facebook/ads/Ad$LoadConfigBuilder;", "GetWithBid_Ljava_lang_String_Handler:Com.Facebook.Ads.IAdLoadConfigBuilderInvoker, AN")]
		global::Com.Facebook.Ads.IAdLoadConfigBuilder? WithBid (string? p0);

	}
}
