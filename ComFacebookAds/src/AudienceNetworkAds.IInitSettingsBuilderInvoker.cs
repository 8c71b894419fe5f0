/*
 * Wraps a Java InitSettingsBuilder so managed code can configure and start SDK initialization, and
 * lets Java call a managed builder implementation. Each With method passes one argument across JNI
 * and wraps the builder that Java returns, so calls can be chained and end in Initialize, which
 * runs on the same Java object that holds the chosen settings. Per instance, the constructor
 * stores a global reference to the runtime class, and each method ID is resolved from it on first
 * use. The static n_ methods forward Java calls to the managed peer, and Dispose frees the class
 * reference.
 */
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
        [global::Android.Runtime.Register ("com/facebook/ads/AudienceNetworkAds$InitSettingsBuilder", DoNotGenerateAcw=true)]
        internal class IInitSettingsBuilderInvoker : global::Java.Lang.Object, global::Com.Facebook.Ads.AudienceNetworkAds.IInitSettingsBuilder {
            /// <summary>
            /// Static description of the Java interface; Validate checks handles against its class,
            /// while method IDs come from the instance's class_ref.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers ("com/facebook/ads/AudienceNetworkAds$InitSettingsBuilder", typeof (IInitSettingsBuilderInvoker));

            static IntPtr java_class_ref {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            /// <summary>
            /// The concrete class of the wrapped object, not the interface class, is reported as
            /// the threshold class.
            /// </summary>
            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            IntPtr class_ref;

            public static new global::Com.Facebook.Ads.AudienceNetworkAds.IInitSettingsBuilder GetObject (IntPtr handle, JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.AudienceNetworkAds.IInitSettingsBuilder> (handle, transfer);
            }

            /// <summary>
            /// Called inside the base constructor's argument list, so a handle that is not an
            /// InitSettingsBuilder throws InvalidCastException before the base object takes the
            /// handle.
            /// </summary>
            static IntPtr Validate (IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                            JNIEnv.GetClassNameFromInstance (handle), "com.facebook.ads.AudienceNetworkAds.InitSettingsBuilder"));
                return handle;
            }

            /// <summary>
            /// Deletes the global class reference and zeroes the field so repeated disposal does
            /// not delete it twice, then lets the base release the object handle.
            /// </summary>
            protected override void Dispose (bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef (this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

            public IInitSettingsBuilderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                // The class returned by GetObjectClass is a local reference that would expire with
                // the current JNI frame, so a global copy is kept for the method-ID lookups below
                // and the local one is released.
                IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
                class_ref = JNIEnv.NewGlobalRef (local_ref);
                JNIEnv.DeleteLocalRef (local_ref);
            }

            static Delegate cb_initialize;
#pragma warning disable 0169
            /// <summary>
            /// Located by name from the Register attribute on IInitSettingsBuilder.Initialize when
            /// a managed implementation is registered with Java; caching the delegate in a static
            /// field builds it once and keeps it from being collected.
            /// </summary>
            static Delegate GetInitializeHandler ()
            {
                if (cb_initialize == null)
                    cb_initialize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Initialize);
                return cb_initialize;
            }

            /// <summary>
            /// Java calls this when initialize is invoked on an object backed by a managed builder;
            /// the peer is found without taking ownership of the caller's reference.
            /// </summary>
            static void n_Initialize (IntPtr jnienv, IntPtr native__this)
            {
                global::Com.Facebook.Ads.AudienceNetworkAds.IInitSettingsBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.AudienceNetworkAds.IInitSettingsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                __this.Initialize ();
            }
#pragma warning restore 0169

            IntPtr id_initialize;
            public unsafe void Initialize ()
            {
                // The ID is looked up on class_ref the first time and reused afterwards.
                if (id_initialize == IntPtr.Zero)
                    id_initialize = JNIEnv.GetMethodID (class_ref, "initialize", "()V");
                // Runs on the same Java object that the With calls configured; nothing is
                // returned.
                JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_initialize);
            }

            static Delegate cb_withInitListener_Lcom_facebook_ads_AudienceNetworkAds_InitListener_;
#pragma warning disable 0169
            static Delegate GetWithInitListener_Lcom_facebook_ads_AudienceNetworkAds_InitListener_Handler ()
            {
                if (cb_withInitListener_Lcom_facebook_ads_AudienceNetworkAds_InitListener_ == null)
                    cb_withInitListener_Lcom_facebook_ads_AudienceNetworkAds_InitListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_WithInitListener_Lcom_facebook_ads_AudienceNetworkAds_InitListener_);
                return cb_withInitListener_Lcom_facebook_ads_AudienceNetworkAds_InitListener_;
            }

            /// <summary>
            /// Converts both incoming handles to managed peers without taking ownership, then hands
            /// Java a new local reference to the builder that the managed method returns.
            /// </summary>
            static IntPtr n_WithInitListener_Lcom_facebook_ads_AudienceNetworkAds_InitListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::Com.Facebook.Ads.AudienceNetworkAds.IInitSettingsBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.AudienceNetworkAds.IInitSettingsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                global::Com.Facebook.Ads.AudienceNetworkAds.IInitListener p0 = (Com.Facebook.Ads.AudienceNetworkAds.IInitListener)global::Java.Lang.Object.GetObject<Com.Facebook.Ads.AudienceNetworkAds.IInitListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
                IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.WithInitListener (p0));
                return __ret;
            }
#pragma warning restore 0169

            IntPtr id_withInitListener_Lcom_facebook_ads_AudienceNetworkAds_InitListener_;
            public unsafe global::Com.Facebook.Ads.AudienceNetworkAds.IInitSettingsBuilder WithInitListener (global::Com.Facebook.Ads.AudienceNetworkAds.IInitListener p0)
            {
                if (id_withInitListener_Lcom_facebook_ads_AudienceNetworkAds_InitListener_ == IntPtr.Zero)
                    id_withInitListener_Lcom_facebook_ads_AudienceNetworkAds_InitListener_ = JNIEnv.GetMethodID (class_ref, "withInitListener", "(Lcom/facebook/ads/AudienceNetworkAds$InitListener;)Lcom/facebook/ads/AudienceNetworkAds$InitSettingsBuilder;");
                // A single JNI argument slot on the stack carries the listener as a Java
                // reference.
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                // The returned local reference goes to GetObject with TransferLocalRef, so the
                // resulting wrapper owns it and frees it later.
                global::Com.Facebook.Ads.AudienceNetworkAds.IInitSettingsBuilder __ret = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.AudienceNetworkAds.IInitSettingsBuilder> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_withInitListener_Lcom_facebook_ads_AudienceNetworkAds_InitListener_, __args), JniHandleOwnership.TransferLocalRef);
                return __ret;
            }

            static Delegate cb_withMediationService_Ljava_lang_String_;
#pragma warning disable 0169
            /// <summary>
            /// Same lazy, cached delegate pattern as GetInitializeHandler, here wrapping
            /// n_WithMediationService_Ljava_lang_String_.
            /// </summary>
            static Delegate GetWithMediationService_Ljava_lang_String_Handler ()
            {
                if (cb_withMediationService_Ljava_lang_String_ == null)
                    cb_withMediationService_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_WithMediationService_Ljava_lang_String_);
                return cb_withMediationService_Ljava_lang_String_;
            }

            static IntPtr n_WithMediationService_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::Com.Facebook.Ads.AudienceNetworkAds.IInitSettingsBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.AudienceNetworkAds.IInitSettingsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                // The Java string argument is read into a .NET string; DoNotTransfer leaves the
                // caller's reference alone.
                string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
                IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.WithMediationService (p0));
                return __ret;
            }
#pragma warning restore 0169

            IntPtr id_withMediationService_Ljava_lang_String_;
            public unsafe global::Com.Facebook.Ads.AudienceNetworkAds.IInitSettingsBuilder WithMediationService (string p0)
            {
                if (id_withMediationService_Ljava_lang_String_ == IntPtr.Zero)
                    id_withMediationService_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "withMediationService", "(Ljava/lang/String;)Lcom/facebook/ads/AudienceNetworkAds$InitSettingsBuilder;");
                // A Java string is created as a local reference for the call and deleted right
                // after it, so repeated calls do not fill the local reference table.
                IntPtr native_p0 = JNIEnv.NewString (p0);
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (native_p0);
                global::Com.Facebook.Ads.AudienceNetworkAds.IInitSettingsBuilder __ret = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.AudienceNetworkAds.IInitSettingsBuilder> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_withMediationService_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
                JNIEnv.DeleteLocalRef (native_p0);
                return __ret;
            }

            static Delegate cb_withPlacementIds_Ljava_util_List_;
#pragma warning disable 0169
            /// <summary>
            /// Same lazy, cached delegate pattern, wrapping n_WithPlacementIds_Ljava_util_List_.
            /// </summary>
            static Delegate GetWithPlacementIds_Ljava_util_List_Handler ()
            {
                if (cb_withPlacementIds_Ljava_util_List_ == null)
                    cb_withPlacementIds_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_WithPlacementIds_Ljava_util_List_);
                return cb_withPlacementIds_Ljava_util_List_;
            }

            static IntPtr n_WithPlacementIds_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::Com.Facebook.Ads.AudienceNetworkAds.IInitSettingsBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.AudienceNetworkAds.IInitSettingsBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                // Wraps the incoming java.util.List as a managed IList without taking over its
                // reference.
                global::System.Collections.Generic.IList<string> p0 = global::Android.Runtime.JavaList<string>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
                IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.WithPlacementIds (p0));
                return __ret;
            }
#pragma warning restore 0169

            IntPtr id_withPlacementIds_Ljava_util_List_;
            public unsafe global::Com.Facebook.Ads.AudienceNetworkAds.IInitSettingsBuilder WithPlacementIds (global::System.Collections.Generic.IList<string> p0)
            {
                if (id_withPlacementIds_Ljava_util_List_ == IntPtr.Zero)
                    id_withPlacementIds_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "withPlacementIds", "(Ljava/util/List;)Lcom/facebook/ads/AudienceNetworkAds$InitSettingsBuilder;");
                // Converts the managed list to a Java list local reference, which is deleted once
                // the call returns.
                IntPtr native_p0 = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (p0);
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (native_p0);
                // The returned builder is wrapped in the same way as in WithInitListener.
                global::Com.Facebook.Ads.AudienceNetworkAds.IInitSettingsBuilder __ret = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.AudienceNetworkAds.IInitSettingsBuilder> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_withPlacementIds_Ljava_util_List_, __args), JniHandleOwnership.TransferLocalRef);
                JNIEnv.DeleteLocalRef (native_p0);
                return __ret;
            }
        }
    }
}
