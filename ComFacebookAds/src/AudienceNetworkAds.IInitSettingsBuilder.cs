using Android.Runtime;
using Java.Interop;
using System;
using System.Collections.Generic;

namespace Com.Facebook.Ads
{
    public partial class AudienceNetworkAds
    {
        /// <summary>
        /// <para>A builder object used to specify settings for SDK initialization.  </para>
        /// </summary>
        /// <java-name>com/facebook/ads/AudienceNetworkAds$InitSettingsBuilder</java-name>
        [global::Android.Runtime.Register ("com/facebook/ads/AudienceNetworkAds$InitSettingsBuilder", "", "Com.Facebook.Ads.AudienceNetworkAds/IInitSettingsBuilderInvoker")]
        public partial interface IInitSettingsBuilder : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
            /// <summary>
            /// <para>Performs SDK initialization with the specific settings set by the <c> InitSettingsBuilder </c> object</para>
            /// </summary>
            /// <java-name>initialize</java-name>
            [global::Android.Runtime.Register ("initialize", "()V", "GetInitializeHandler:Com.Facebook.Ads.AudienceNetworkAds/IInitSettingsBuilderInvoker, AN")]
            void Initialize ();

            /// <summary>
            /// <para>Sets the <c> InitListener </c> callback associated with the SDK initialization.  </para>
            /// </summary>
            /// <returns>
            ///   <para>builder object.</para>
            /// </returns>
            /// <java-name>withInitListener</java-name>
            [global::Android.Runtime.Register ("withInitListener", "(Lcom/facebook/ads/AudienceNetworkAds$InitListener;)Lcom/facebook/ads/AudienceNetworkAds$InitSettingsBuilder;", "GetWithInitListener_Lcom_facebook_ads_AudienceNetworkAds_InitListener_Handler:Com.Facebook.Ads.AudienceNetworkAds/IInitSettingsBuilderInvoker, AN")]
            global::Com.Facebook.Ads.AudienceNetworkAds.IInitSettingsBuilder WithInitListener (global::Com.Facebook.Ads.AudienceNetworkAds.IInitListener p0);

            /// <summary>
            /// <para>Sets the mediation service name associated with this SDK initialization.  </para>
            /// </summary>
            /// <returns>
            ///   <para>builder object.</para>
            /// </returns>
            /// <java-name>withMediationService</java-name>
            [global::Android.Runtime.Register ("withMediationService", "(Ljava/lang/String;)Lcom/facebook/ads/AudienceNetworkAds$InitSettingsBuilder;", "GetWithMediationService_Ljava_lang_String_Handler:Com.Facebook.Ads.AudienceNetworkAds/IInitSettingsBuilderInvoker, AN")]
            global::Com.Facebook.Ads.AudienceNetworkAds.IInitSettingsBuilder WithMediationService (string p0);

            /// <summary>
            /// <para>Sets a list of placement IDs to be used for loading ads - initialization will only succeed if at least one of these placements returns fill. Useful for adapters that can detect which placement will be used during a session.  </para>
            /// </summary>
            /// <returns>
            ///   <para>builder object.</para>
            /// </returns>
            /// <java-name>withPlacementIds</java-name>
            [global::Android.Runtime.Register ("withPlacementIds", "(Ljava/util/List;)Lcom/facebook/ads/AudienceNetworkAds$InitSettingsBuilder;", "GetWithPlacementIds_Ljava_util_List_Handler:Com.Facebook.Ads.AudienceNetworkAds/IInitSettingsBuilderInvoker, AN")]
            global::Com.Facebook.Ads.AudienceNetworkAds.IInitSettingsBuilder WithPlacementIds (global::System.Collections.Generic.IList<string> p0);

        }
    }
}
