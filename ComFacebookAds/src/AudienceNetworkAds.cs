/*
 * Exposes the SDK's static Java entry points to managed code and wraps the Java InitListener
 * callback. Each static method packs its arguments into a stack array of JNI values, with a null
 * context passed as a Java null. It then calls the Java static method through the shared
 * peer-member table, keyed by name and signature, and keeps the context alive until the call ends.
 * Initialization runs either with defaults through Initialize or through the builder from
 * BuildInitSettings, whose chained settings end in that builder's own Initialize. A listener set
 * on that builder receives an InitResult through the nested invoker.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Facebook.Ads
{
    /// <summary>
    /// <para>A class used for initializing the Audience Network SDK.  </para>
    /// </summary>
    /// <java-name>com/facebook/ads/AudienceNetworkAds</java-name>
    [global::Android.Runtime.Register("com/facebook/ads/AudienceNetworkAds", DoNotGenerateAcw = true)]
    public sealed partial class AudienceNetworkAds : global::Java.Lang.Object
    {
        /// <summary>
        /// Handle of the Java class, exposed to other types in the assembly; it comes from the same
        /// peer-member table that the static calls use.
        /// </summary>
        internal static IntPtr class_ref =>
            _members.JniPeerType.PeerReference.Handle;

        /// <summary>
        /// Holds the Java class binding; StaticMethods on it resolves each static method from its
        /// name-and-signature string.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/facebook/ads/AudienceNetworkAds", typeof(AudienceNetworkAds));

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            // For this sealed class the threshold class is simply the bound Java class.
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used only to wrap an existing Java reference; transfer tells the base whether it takes
        /// ownership of that reference.
        /// </summary>
        internal AudienceNetworkAds(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// <para>Returns a builder object that can be used to specify settings for SDK initialization.  </para>
        /// </summary>
        /// <returns>
        ///   <para>builder object.</para>
        /// </returns>
        /// <java-name>buildInitSettings</java-name>
        /// <param name="context">p0</param>
        [global::Android.Runtime.Register("buildInitSettings", "(Landroid/content/Context;)Lcom/facebook/ads/AudienceNetworkAds$InitSettingsBuilder;", "")]
        public unsafe static global::Com.Facebook.Ads.AudienceNetworkAds.IInitSettingsBuilder BuildInitSettings(global::Android.Content.Context context) {
            // The result comes back as a local reference, and the finally block keeps the context
            // wrapper reachable even if the Java call throws.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null context becomes IntPtr.Zero, a Java null, rather than throwing here.
                __args [0] = new JniArgumentValue(context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod("buildInitSettings.(Landroid/content/Context;)Lcom/facebook/ads/AudienceNetworkAds$InitSettingsBuilder;", __args);
                // TransferLocalRef lets the returned wrapper own the reference; for a plain Java
                // builder this yields an IInitSettingsBuilderInvoker, the invoker type named in
                // the interface's Register attribute.
                return global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.AudienceNetworkAds.IInitSettingsBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // KeepAlive stops the garbage collector from finalizing the context wrapper, and
                // so releasing its handle, while Java still uses that handle.
                GC.KeepAlive(context);
            }
        }


        /// <summary>
        /// <para> Get the type of ad corresponding to a placement ID or <c> FORMAT_UNKNOWN </c> if not found</para>
        /// </summary>
        /// <returns>
        ///   <para>The <c> AdFormat </c> corresponding to that placement ID</para>
        /// </returns>
        /// <java-name>getAdFormatForPlacement</java-name>
        /// <param name="context">The android context of the app.</param>
        /// <param name="placementId">Placement id that you want to check.</param>
        [global::Android.Runtime.Register("getAdFormatForPlacement", "(Landroid/content/Context;Ljava/lang/String;)I", "")]
        public unsafe static int GetAdFormatForPlacement(global::Android.Content.Context context, string placementId) {
            // The placement ID is made into a Java string local reference before the try, so the
            // finally can always delete it.
            IntPtr native_placementId = JNIEnv.NewString (placementId);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue(context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                __args [1] = new JniArgumentValue(native_placementId);
                // The int result is passed back unchanged; its values are defined on the Java
                // side.
                var __rm = _members.StaticMethods.InvokeInt32Method("getAdFormatForPlacement.(Landroid/content/Context;Ljava/lang/String;)I", __args);
                return __rm;
            } finally {
                // Frees the placement string's local reference whether or not the call throws.
                JNIEnv.DeleteLocalRef (native_placementId);
                GC.KeepAlive(context);
            }
        }


        /// <summary>
        /// <para>Performs SDK initialization with default settings. Settings can optionally be changed using the <c> InitSettingsBuilder </c> object returned by <c> buildInitSettings(Context) </c>.  </para>
        /// </summary>
        /// <java-name>initialize</java-name>
        /// <param name="context">p0</param>
        [global::Android.Runtime.Register("initialize", "(Landroid/content/Context;)V", "")]
        public unsafe static void Initialize(global::Android.Content.Context context) {
            // No listener can be passed on this path; a completion callback needs the builder from
            // BuildInitSettings.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue(context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                _members.StaticMethods.InvokeVoidMethod("initialize.(Landroid/content/Context;)V", __args);
            } finally {
                GC.KeepAlive(context);
            }
        }


        /// <summary>
        /// <para>Returns a flag indicating whether the SDK has been initialized.  </para>
        /// </summary>
        /// <returns>
        ///   <para>SDK initialization flag.</para>
        /// </returns>
        /// <java-name>isInitialized</java-name>
        /// <param name="context">p0</param>
        [global::Android.Runtime.Register("isInitialized", "(Landroid/content/Context;)Z", "")]
        public unsafe static bool IsInitialized(global::Android.Content.Context context) {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue(context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                // Uses the same context handling as the other static calls; the Java boolean is
                // returned as is.
                var __rm = _members.StaticMethods.InvokeBooleanMethod("isInitialized.(Landroid/content/Context;)Z", __args);
                return __rm;
            } finally {
                GC.KeepAlive(context);
            }
        }

        /// <summary>
        /// Wraps a Java InitListener for managed callers and receives Java's onInitialized calls
        /// for managed listeners, following the same pattern as the other invokers.
        /// </summary>
        [global::Android.Runtime.Register ("com/facebook/ads/AudienceNetworkAds$InitListener", DoNotGenerateAcw=true)]
        internal class IInitListenerInvoker : global::Java.Lang.Object, global::Com.Facebook.Ads.AudienceNetworkAds.IInitListener {
            static readonly JniPeerMembers _members = new XAPeerMembers ("com/facebook/ads/AudienceNetworkAds$InitListener", typeof (IInitListenerInvoker));

            static IntPtr java_class_ref {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Global reference to the listener object's runtime class, used for method-ID lookup
            /// and released in Dispose.
            /// </summary>
            IntPtr class_ref;

            public static new global::Com.Facebook.Ads.AudienceNetworkAds.IInitListener GetObject (IntPtr handle, JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.AudienceNetworkAds.IInitListener> (handle, transfer);
            }

            /// <summary>
            /// Throws InvalidCastException with the actual Java class name when the handle does not
            /// implement InitListener, before the base constructor runs.
            /// </summary>
            static IntPtr Validate (IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                            JNIEnv.GetClassNameFromInstance (handle), "com.facebook.ads.AudienceNetworkAds.InitListener"));
                return handle;
            }

            protected override void Dispose (bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef (this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

            public IInitListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                // The runtime class is kept as a global reference because the local one from
                // GetObjectClass is freed here.
                IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
                class_ref = JNIEnv.NewGlobalRef (local_ref);
                JNIEnv.DeleteLocalRef (local_ref);
            }

            static Delegate cb_onInitialized_Lcom_facebook_ads_AudienceNetworkAds_InitResult_;
#pragma warning disable 0169
            /// <summary>
            /// Named in the Register attribute on IInitListener.OnInitialized, so it is looked up
            /// when a managed listener is registered with Java; the delegate is created once and
            /// kept in a static field.
            /// </summary>
            static Delegate GetOnInitialized_Lcom_facebook_ads_AudienceNetworkAds_InitResult_Handler ()
            {
                if (cb_onInitialized_Lcom_facebook_ads_AudienceNetworkAds_InitResult_ == null)
                    cb_onInitialized_Lcom_facebook_ads_AudienceNetworkAds_InitResult_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnInitialized_Lcom_facebook_ads_AudienceNetworkAds_InitResult_);
                return cb_onInitialized_Lcom_facebook_ads_AudienceNetworkAds_InitResult_;
            }

            /// <summary>
            /// Java delivers the init result here for a managed listener: the listener and result
            /// handles are both wrapped as peers without taking ownership, and then the managed
            /// OnInitialized runs.
            /// </summary>
            static void n_OnInitialized_Lcom_facebook_ads_AudienceNetworkAds_InitResult_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::Com.Facebook.Ads.AudienceNetworkAds.IInitListener __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.AudienceNetworkAds.IInitListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                global::Com.Facebook.Ads.AudienceNetworkAds.IInitResult p0 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.AudienceNetworkAds.IInitResult> (native_p0, JniHandleOwnership.DoNotTransfer)!;
                __this.OnInitialized (p0);
            }
#pragma warning restore 0169

            IntPtr id_onInitialized_Lcom_facebook_ads_AudienceNetworkAds_InitResult_;
            public unsafe void OnInitialized (global::Com.Facebook.Ads.AudienceNetworkAds.IInitResult p0)
            {
                // The onInitialized method ID is resolved once from class_ref and cached.
                if (id_onInitialized_Lcom_facebook_ads_AudienceNetworkAds_InitResult_ == IntPtr.Zero)
                    id_onInitialized_Lcom_facebook_ads_AudienceNetworkAds_InitResult_ = JNIEnv.GetMethodID (class_ref, "onInitialized", "(Lcom/facebook/ads/AudienceNetworkAds$InitResult;)V");
                JValue* __args = stackalloc JValue [1];
                // The result object is passed as its Java handle in a single stack argument.
                __args [0] = new JValue (p0);
                JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onInitialized_Lcom_facebook_ads_AudienceNetworkAds_InitResult_, __args);
            }
        }

    }
}
