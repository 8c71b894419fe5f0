/*
 * Wraps a Java InitResult object so managed code can read it, and lets Java call a managed
 * InitResult implementation. The constructor checks the handle's type and keeps a global reference
 * to the object's runtime class. The IsSuccess and Message getters look up each Java method ID on
 * that class once, then call it through JNI. The static n_ methods run the other way: Java calls
 * them, and they find the managed peer and forward to it. Dispose releases the class reference.
 */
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
        [global::Android.Runtime.Register ("com/facebook/ads/AudienceNetworkAds$InitResult", DoNotGenerateAcw=true)]
        internal class IInitResultInvoker : global::Java.Lang.Object, global::Com.Facebook.Ads.AudienceNetworkAds.IInitResult {
            static readonly JniPeerMembers _members = new XAPeerMembers ("com/facebook/ads/AudienceNetworkAds$InitResult", typeof (IInitResultInvoker));

            static IntPtr java_class_ref {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            /// <summary>
            /// Reports the object's concrete runtime class, held in class_ref, rather than the
            /// interface class that java_class_ref points to.
            /// </summary>
            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            IntPtr class_ref;

            public static new global::Com.Facebook.Ads.AudienceNetworkAds.IInitResult GetObject (IntPtr handle, JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.AudienceNetworkAds.IInitResult> (handle, transfer);
            }

            /// <summary>
            /// Runs before the base constructor, so a handle of the wrong Java type throws
            /// InvalidCastException, naming its actual class, before any wrapper exists.
            /// </summary>
            static IntPtr Validate (IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                            JNIEnv.GetClassNameFromInstance (handle), "com.facebook.ads.AudienceNetworkAds.InitResult"));
                return handle;
            }

            protected override void Dispose (bool disposing)
            {
                // Releases the global class reference taken in the constructor; zeroing the field
                // makes a second Dispose skip the delete.
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef (this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

            public IInitResultInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                // GetObjectClass gives a local reference that is valid only in the current JNI
                // frame, so it is promoted to a global reference that lives as long as this
                // wrapper, and the local one is freed at once.
                IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
                class_ref = JNIEnv.NewGlobalRef (local_ref);
                JNIEnv.DeleteLocalRef (local_ref);
            }

            static Delegate cb_isSuccess;
#pragma warning disable 0169
            /// <summary>
            /// Found by the name given in the interface's Register attribute when a managed class
            /// implementing IInitResult is registered with Java; the delegate is built once and
            /// held in a static field so it stays alive while Java keeps the native pointer.
            /// </summary>
            static Delegate GetIsSuccessHandler ()
            {
                if (cb_isSuccess == null)
                    cb_isSuccess = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsSuccess);
                return cb_isSuccess;
            }

            /// <summary>
            /// Entry point for Java calls on a managed implementation: the caller owns
            /// native__this, so DoNotTransfer looks up the peer without taking the reference.
            /// </summary>
            static bool n_IsSuccess (IntPtr jnienv, IntPtr native__this)
            {
                global::Com.Facebook.Ads.AudienceNetworkAds.IInitResult __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.AudienceNetworkAds.IInitResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                return __this.IsSuccess;
            }
#pragma warning restore 0169

            IntPtr id_isSuccess;
            public unsafe bool IsSuccess {
                get {
                    // The method ID is looked up on first use and cached for later calls on this
                    // instance.
                    if (id_isSuccess == IntPtr.Zero)
                        id_isSuccess = JNIEnv.GetMethodID (class_ref, "isSuccess", "()Z");
                    return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_isSuccess);
                }
            }

            static Delegate cb_getMessage;
#pragma warning disable 0169
            static Delegate GetGetMessageHandler ()
            {
                if (cb_getMessage == null)
                    cb_getMessage = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMessage);
                return cb_getMessage;
            }

            static IntPtr n_GetMessage (IntPtr jnienv, IntPtr native__this)
            {
                global::Com.Facebook.Ads.AudienceNetworkAds.IInitResult __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.AudienceNetworkAds.IInitResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                return JNIEnv.NewString (__this.Message);
            }
#pragma warning restore 0169

            IntPtr id_getMessage;
            public unsafe string Message {
                get {
                    if (id_getMessage == IntPtr.Zero)
                        id_getMessage = JNIEnv.GetMethodID (class_ref, "getMessage", "()Ljava/lang/String;");
                    // CallObjectMethod returns a local reference, which GetString turns into a
                    // .NET string and then frees, as TransferLocalRef asks.
                    return JNIEnv.GetString (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getMessage), JniHandleOwnership.TransferLocalRef);
                }
            }
        }
    }
}
