using Android.Runtime;
using Java.Interop;

namespace Com.Facebook.Ads
{
    public partial class AudienceNetworkAds
    {
        /// <summary>
        /// <para>A listener interface for receiving notifications if and when the SDK has been initialized.  </para>
        /// </summary>
        /// <java-name>com/facebook/ads/AudienceNetworkAds$InitListener</java-name>
        [global::Android.Runtime.Register ("com/facebook/ads/AudienceNetworkAds$InitListener", "", "Com.Facebook.Ads.AudienceNetworkAds/IInitListenerInvoker")]
        public partial interface IInitListener : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
            /// <summary>
            /// <para>Called when the Audience Network SDK initialization is complete.  </para>
            /// </summary>
            /// <java-name>onInitialized</java-name>
            [global::Android.Runtime.Register ("onInitialized", "(Lcom/facebook/ads/AudienceNetworkAds$InitResult;)V", "GetOnInitialized_Lcom_facebook_ads_AudienceNetworkAds_InitResult_Handler:Com.Facebook.Ads.AudienceNetworkAds/IInitListenerInvoker, AN")]
            void OnInitialized (global::Com.Facebook.Ads.AudienceNetworkAds.IInitResult p0);

        }
    }
}
