using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Facebook.Ads
{
    public partial class AudienceNetworkAds
    {
        /// <summary>
        /// <para>An object containing the results of SDK initialization.  </para>
        /// </summary>
        /// <java-name>com/facebook/ads/AudienceNetworkAds$InitResult</java-name>
        [global::Android.Runtime.Register ("com/facebook/ads/AudienceNetworkAds$InitResult", "", "Com.Facebook.Ads.AudienceNetworkAds/IInitResultInvoker")]
        public partial interface IInitResult : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
            /// <summary>
            /// <para>Returns a flag indicating whether the initialization was successful or not.  </para>
            /// </summary>
            /// <returns>
            ///   <para>initialization success flag.</para>
            /// </returns>
            /// <java-name>isSuccess</java-name>
            bool IsSuccess {
                // The getter is registered so that Java can call into a managed implementation
                // through IInitResultInvoker.GetIsSuccessHandler.
                [global::Android.Runtime.Register ("isSuccess", "()Z", "GetIsSuccessHandler:Com.Facebook.Ads.AudienceNetworkAds/IInitResultInvoker, AN")] get;
            }

            /// <summary>
            /// <para>Returns an error message in the event that initialization of the Audience Network SDK fails.  </para>
            /// </summary>
            /// <returns>
            ///   <para>error message String or null if initialization was successful.</para>
            /// </returns>
            /// <java-name>getMessage</java-name>
            string Message {
                // May be null, per the Java contract, when initialization succeeded. Callers
                // should check IsSuccess before relying on this value.
                [global::Android.Runtime.Register ("getMessage", "()Ljava/lang/String;", "GetGetMessageHandler:Com.Facebook.Ads.AudienceNetworkAds/IInitResultInvoker, AN")] get;
            }

        }
    }
}
