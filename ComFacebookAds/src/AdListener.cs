/*
 * Lets managed code handle the four ad callbacks of a Java listener and call them on a Java object
 * that already implements it. IAdListenerInvoker wraps such an existing Java object, and calls run
 * in two directions. Managed-to-Java calls look up a method ID against class_ref the first time,
 * then invoke the Java method through JNI. Java-to-managed calls go through the static Get…Handler
 * methods named in the interface's Register attributes, which hand out cached delegates over the
 * n_ methods. The constructor must set class_ref before any managed-to-Java call, and Dispose
 * releases it.
 */
using System;
using System.ComponentModel;
using Android.Runtime;

namespace Com.Facebook.Ads {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.facebook.ads']/interface[@name='AdListener']"
	[global::Android.Runtime.Register ("com/facebook/ads/AdListener", "", "Com.Facebook.Ads.IAdListenerInvoker")]
	public interface IAdListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads']/interface[@name='AdListener']/method[@name='onAdClicked' and count(parameter)=1 and parameter[1][@type='com.facebook.ads.Ad']]"
		[Register ("onAdClicked", "(Lcom/facebook/ads/Ad;)V", "GetOnAdClicked_Lcom_facebook_ads_Ad_Handler:Com.Facebook.Ads.IAdListenerInvoker, AN")]
		void OnAdClicked (global::Com.Facebook.Ads.IAd? p0);


		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads']/interface[@name='AdListener']/method[@name='onAdLoaded' and count(parameter)=1 and parameter[1][@type='com.facebook.ads.Ad']]"
		[Register ("onAdLoaded", "(Lcom/facebook/ads/Ad;)V", "GetOnAdLoaded_Lcom_facebook_ads_Ad_Handler:Com.Facebook.Ads.IAdListenerInvoker, AN")]
		void OnAdLoaded (global::Com.Facebook.Ads.IAd? p0);


		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads']/interface[@name='AdListener']/method[@name='onError' and count(parameter)=2 and parameter[1][@type='com.facebook.ads.Ad'] and parameter[2][@type='com.facebook.ads.AdError']]"
		[Register ("onError", "(Lcom/facebook/ads/Ad;Lcom/facebook/ads/AdError;)V", "GetOnError_Lcom_facebook_ads_Ad_Lcom_facebook_ads_AdError_Handler:Com.Facebook.Ads.IAdListenerInvoker, AN")]
		void OnError (global::Com.Facebook.Ads.IAd? p0, global::Com.Facebook.Ads.AdError? p1);


		// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook.ads']/interface[@name='AdListener']/method[@name='onLoggingImpression' and count(parameter)=1 and parameter[1][@type='com.facebook.ads.Ad']]"
		[Register ("onLoggingImpression", "(Lcom/facebook/ads/Ad;)V", "GetOnLoggingImpression_Lcom_facebook_ads_Ad_Handler:Com.Facebook.Ads.IAdListenerInvoker, AN")]
		void OnLoggingImpression (global::Com.Facebook.Ads.IAd? p0);

	}

	/// <summary>
	/// DoNotGenerateAcw=true maps this class to the Java interface name without creating an Android
	/// callable wrapper, so instances only ever wrap Java objects that already exist.
	/// </summary>
	[global::Android.Runtime.Register ("com/facebook/ads/AdListener", DoNotGenerateAcw=true)]
	internal class IAdListenerInvoker : global::Java.Lang.Object, global::Com.Facebook.Ads.IAdListener {

		/// <summary>
		/// One static member table, keyed by the Java interface name, is shared by all instances
		/// and backs both java_class_ref and JniPeerMembers.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/facebook/ads/AdListener", typeof (IAdListenerInvoker));

		/// <summary>
		/// Handle of the AdListener interface class itself, used only by Validate for the
		/// instance-of check; class_ref holds the object's concrete class instead.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}
#pragma warning disable 0169

		/// <summary>
		/// Reports the concrete Java class of the wrapped object, which can differ from the
		/// interface class in java_class_ref.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

#pragma warning restore 0169
		/// <summary>
		/// Global reference to the wrapped object's concrete class; it is set in the constructor,
		/// cleared in Dispose, and every method ID lookup below resolves against it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Turns a raw JNI handle into a managed IAdListener, and transfer says who owns the handle
		/// afterwards.
		/// </summary>
		public static global::Com.Facebook.Ads.IAdListener? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.IAdListener> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base(...) argument, so the check happens before the base constructor
		/// takes the handle. A Java object that does not implement AdListener gives an
		/// InvalidCastException naming its real class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.facebook.ads.AdListener"));
			return handle;
		}

		/// <summary>
		/// Setting class_ref to zero after deleting it means a second Dispose skips DeleteGlobalRef
		/// instead of freeing the same reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// GetObjectClass returns a local reference that lasts only for the current JNI frame. It
		/// is promoted to a global reference so later calls can still use it, and the local one is
		/// deleted so the local reference table does not fill up.
		/// </summary>
		public IAdListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// The static field holds the delegate once it is made, so the garbage collector cannot
		/// reclaim it while Java may still call it.
		/// </summary>
		static Delegate? cb_onAdClicked_Lcom_facebook_ads_Ad_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute of IAdListener.OnAdClicked; it creates the
		/// delegate on first request and returns the same one afterwards.
		/// </summary>
		static Delegate GetOnAdClicked_Lcom_facebook_ads_Ad_Handler ()
		{
			if (cb_onAdClicked_Lcom_facebook_ads_Ad_ == null)
				cb_onAdClicked_Lcom_facebook_ads_Ad_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnAdClicked_Lcom_facebook_ads_Ad_);
			return cb_onAdClicked_Lcom_facebook_ads_Ad_;
		}

		/// <summary>
		/// Entry point when Java calls onAdClicked. Both the receiver and the argument are wrapped
		/// with DoNotTransfer because the JNI references still belong to the Java caller. A null
		/// native_p0 gives a null p0, while the receiver is asserted non-null.
		/// </summary>
		static void n_OnAdClicked_Lcom_facebook_ads_Ad_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Facebook.Ads.IAdListener? __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.IAdListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Facebook.Ads.IAd? p0 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.IAd> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnAdClicked (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Zero means the Java method ID has not been resolved yet; each instance looks it up once,
		/// on its first call.
		/// </summary>
		IntPtr id_onAdClicked_Lcom_facebook_ads_Ad_;
		/// <summary>
		/// Puts the argument into a JValue array allocated on the stack and calls the Java method
		/// on the wrapped object's handle.
		/// </summary>
		public unsafe void OnAdClicked (global::Com.Facebook.Ads.IAd? p0)
		{
			if (id_onAdClicked_Lcom_facebook_ads_Ad_ == IntPtr.Zero)
				id_onAdClicked_Lcom_facebook_ads_Ad_ = JNIEnv.GetMethodID (class_ref, "onAdClicked", "(Lcom/facebook/ads/Ad;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onAdClicked_Lcom_facebook_ads_Ad_, __args);
		}

		/// <summary>
		/// Cached delegate for onAdLoaded, kept alive in the same way as the onAdClicked one.
		/// </summary>
		static Delegate? cb_onAdLoaded_Lcom_facebook_ads_Ad_;
#pragma warning disable 0169
		static Delegate GetOnAdLoaded_Lcom_facebook_ads_Ad_Handler ()
		{
			if (cb_onAdLoaded_Lcom_facebook_ads_Ad_ == null)
				cb_onAdLoaded_Lcom_facebook_ads_Ad_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnAdLoaded_Lcom_facebook_ads_Ad_);
			return cb_onAdLoaded_Lcom_facebook_ads_Ad_;
		}

		/// <summary>
		/// Entry point when Java calls onAdLoaded: it wraps the receiver and the ad without taking
		/// ownership, then forwards the call.
		/// </summary>
		static void n_OnAdLoaded_Lcom_facebook_ads_Ad_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Facebook.Ads.IAdListener? __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.IAdListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Facebook.Ads.IAd? p0 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.IAd> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnAdLoaded (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for onAdLoaded; zero until the first call resolves it.
		/// </summary>
		IntPtr id_onAdLoaded_Lcom_facebook_ads_Ad_;
		public unsafe void OnAdLoaded (global::Com.Facebook.Ads.IAd? p0)
		{
			if (id_onAdLoaded_Lcom_facebook_ads_Ad_ == IntPtr.Zero)
				id_onAdLoaded_Lcom_facebook_ads_Ad_ = JNIEnv.GetMethodID (class_ref, "onAdLoaded", "(Lcom/facebook/ads/Ad;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onAdLoaded_Lcom_facebook_ads_Ad_, __args);
		}

		/// <summary>
		/// onError takes two object arguments, so its delegate uses the four-pointer
		/// _JniMarshal_PPLL_V signature.
		/// </summary>
		static Delegate? cb_onError_Lcom_facebook_ads_Ad_Lcom_facebook_ads_AdError_;
#pragma warning disable 0169
		static Delegate GetOnError_Lcom_facebook_ads_Ad_Lcom_facebook_ads_AdError_Handler ()
		{
			if (cb_onError_Lcom_facebook_ads_Ad_Lcom_facebook_ads_AdError_ == null)
				cb_onError_Lcom_facebook_ads_Ad_Lcom_facebook_ads_AdError_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnError_Lcom_facebook_ads_Ad_Lcom_facebook_ads_AdError_);
			return cb_onError_Lcom_facebook_ads_Ad_Lcom_facebook_ads_AdError_;
		}

		/// <summary>
		/// The ad and the AdError are each wrapped without taking ownership; either one can come
		/// out null if Java passed null.
		/// </summary>
		static void n_OnError_Lcom_facebook_ads_Ad_Lcom_facebook_ads_AdError_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Facebook.Ads.IAdListener? __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.IAdListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Facebook.Ads.IAd? p0 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.IAd> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Facebook.Ads.AdError? p1 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.AdError> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.OnError (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_onError_Lcom_facebook_ads_Ad_Lcom_facebook_ads_AdError_;
		public unsafe void OnError (global::Com.Facebook.Ads.IAd? p0, global::Com.Facebook.Ads.AdError? p1)
		{
			if (id_onError_Lcom_facebook_ads_Ad_Lcom_facebook_ads_AdError_ == IntPtr.Zero)
				id_onError_Lcom_facebook_ads_Ad_Lcom_facebook_ads_AdError_ = JNIEnv.GetMethodID (class_ref, "onError", "(Lcom/facebook/ads/Ad;Lcom/facebook/ads/AdError;)V");
			// Two slots, filled in Java parameter order, Ad first and AdError second, to match the
			// "(Lcom/facebook/ads/Ad;Lcom/facebook/ads/AdError;)V" signature.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onError_Lcom_facebook_ads_Ad_Lcom_facebook_ads_AdError_, __args);
		}

		/// <summary>
		/// Cached delegate for onLoggingImpression, returned by the handler below.
		/// </summary>
		static Delegate? cb_onLoggingImpression_Lcom_facebook_ads_Ad_;
#pragma warning disable 0169
		static Delegate GetOnLoggingImpression_Lcom_facebook_ads_Ad_Handler ()
		{
			if (cb_onLoggingImpression_Lcom_facebook_ads_Ad_ == null)
				cb_onLoggingImpression_Lcom_facebook_ads_Ad_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnLoggingImpression_Lcom_facebook_ads_Ad_);
			return cb_onLoggingImpression_Lcom_facebook_ads_Ad_;
		}

		/// <summary>
		/// Entry point when Java calls onLoggingImpression: it wraps the receiver and the ad
		/// without taking ownership, then forwards the call.
		/// </summary>
		static void n_OnLoggingImpression_Lcom_facebook_ads_Ad_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Facebook.Ads.IAdListener? __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.IAdListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Facebook.Ads.IAd? p0 = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.IAd> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnLoggingImpression (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for onLoggingImpression, resolved against class_ref on the first call.
		/// </summary>
		IntPtr id_onLoggingImpression_Lcom_facebook_ads_Ad_;
		public unsafe void OnLoggingImpression (global::Com.Facebook.Ads.IAd? p0)
		{
			if (id_onLoggingImpression_Lcom_facebook_ads_Ad_ == IntPtr.Zero)
				id_onLoggingImpression_Lcom_facebook_ads_Ad_ = JNIEnv.GetMethodID (class_ref, "onLoggingImpression", "(Lcom/facebook/ads/Ad;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onLoggingImpression_Lcom_facebook_ads_Ad_, __args);
		}

	}

}
