/*
 * Wraps two Java classes, an ad error and an ad size, as managed peers so that C# code can read
 * their static constants, call their getters and create new Java instances through JNI. Each class
 * keeps one static JniPeerMembers table, and every property, constructor and static method uses it
 * to find Java fields and methods by a name-plus-signature key. Getters run from managed code into
 * Java through the InvokeVirtual calls. The n_ callbacks and their cached delegates run the other
 * way: when Java calls a getter on a managed subclass, the call reaches the overriding C#
 * property. Returned object references are wrapped with TransferLocalRef, so the managed wrapper
 * takes over the JNI local reference.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Text;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.Facebook.Ads {
	/// <summary>
	/// Maps this type to the Java class named in the attribute; DoNotGenerateAcw=true means no
	/// Android callable wrapper is produced for it.
	/// </summary>
	[global::Android.Runtime.Register ("com/facebook/ads/AdError", DoNotGenerateAcw=true)]
	public class AdError : global::Java.Lang.Object {
		/// <summary>
		/// Hides the base member and returns the JNI class handle held by the shared peer table
		/// below.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[Register ("AD_ASSETS_UNSUPPORTED_TYPE_ERROR")]
		public static global::Com.Facebook.Ads.AdError AdAssetsUnsupportedTypeError {
			// Reads the Java static field again on each access, so every call yields a fresh
			// wrapper for that object; the key is the field name, a dot, then the JNI type
			// descriptor, and the wrapper takes over the local reference.
			get { return global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.AdError> (_members.StaticFields.GetObjectValue ("AD_ASSETS_UNSUPPORTED_TYPE_ERROR.Lcom/facebook/ads/AdError;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("AD_PRESENTATION_ERROR")]
		public static global::Com.Facebook.Ads.AdError AdPresentationError {
			get { return global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.AdError> (_members.StaticFields.GetObjectValue ("AD_PRESENTATION_ERROR.Lcom/facebook/ads/AdError;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("BROKEN_MEDIA_ERROR")]
		public static global::Com.Facebook.Ads.AdError BrokenMediaError {
			get { return global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.AdError> (_members.StaticFields.GetObjectValue ("BROKEN_MEDIA_ERROR.Lcom/facebook/ads/AdError;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("CACHE_ERROR")]
		public static global::Com.Facebook.Ads.AdError CacheError {
			get { return global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.AdError> (_members.StaticFields.GetObjectValue ("CACHE_ERROR.Lcom/facebook/ads/AdError;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("LOAD_TOO_FREQUENTLY")]
		public static global::Com.Facebook.Ads.AdError LoadTooFrequently {
			get { return global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.AdError> (_members.StaticFields.GetObjectValue ("LOAD_TOO_FREQUENTLY.Lcom/facebook/ads/AdError;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("MEDIATION_ERROR")]
		public static global::Com.Facebook.Ads.AdError MediationError {
			get { return global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.AdError> (_members.StaticFields.GetObjectValue ("MEDIATION_ERROR.Lcom/facebook/ads/AdError;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("NETWORK_ERROR")]
		public static global::Com.Facebook.Ads.AdError NetworkError {
			get { return global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.AdError> (_members.StaticFields.GetObjectValue ("NETWORK_ERROR.Lcom/facebook/ads/AdError;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("NO_FILL")]
		public static global::Com.Facebook.Ads.AdError NoFill {
			get { return global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.AdError> (_members.StaticFields.GetObjectValue ("NO_FILL.Lcom/facebook/ads/AdError;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("SERVER_ERROR")]
		public static global::Com.Facebook.Ads.AdError ServerError {
			get { return global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.AdError> (_members.StaticFields.GetObjectValue ("SERVER_ERROR.Lcom/facebook/ads/AdError;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("SHOW_CALLED_BEFORE_LOAD_ERROR")]
		public static global::Com.Facebook.Ads.AdError ShowCalledBeforeLoadError {
			get { return global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.AdError> (_members.StaticFields.GetObjectValue ("SHOW_CALLED_BEFORE_LOAD_ERROR.Lcom/facebook/ads/AdError;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		/// <summary>
		/// The single lookup table for this class; its Java name must match the Register attribute,
		/// and every member above and below resolves fields and methods through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/facebook/ads/AdError", typeof (AdError));

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Lets the Java.Lang.Object base find this class's table instead of its own.
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// The interop layer compares the runtime type against this class handle and
			// ThresholdType to pick between a direct call and a virtual call, so calls on
			// subclasses still dispatch to overrides.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when an existing Java object is wrapped; transfer says whether the wrapper takes
		/// over the passed reference or only borrows it.
		/// </summary>
		protected AdError (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Holds the delegate created on first request, so later registrations reuse the same
		/// instance.
		/// </summary>
		static Delegate cb_getErrorCode;
#pragma warning disable 0169
		/// <summary>
		/// Named as the third argument of the getter's Register attribute; the delegate it returns
		/// is bound as the Java method's native implementation, which routes Java calls into
		/// n_GetErrorCode.
		/// </summary>
		static Delegate GetGetErrorCodeHandler ()
		{
			if (cb_getErrorCode == null)
				cb_getErrorCode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetErrorCode);
			return cb_getErrorCode;
		}

		static int n_GetErrorCode (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the reference belongs to the Java caller and must not
			// be released by the wrapper.
			global::Com.Facebook.Ads.AdError __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.AdError> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Goes through the virtual property, so a managed override supplies the value Java
			// sees.
			return __this.ErrorCode;
		}
#pragma warning restore 0169

		public virtual unsafe int ErrorCode {
			[Register ("getErrorCode", "()I", "GetGetErrorCodeHandler")]
			get {
				const string __id = "getErrorCode.()I";
				try {
					// Looks the method up by the key "getErrorCode.()I" and passes a null argument
					// pointer because the Java method takes no parameters.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate cb_getErrorMessage;
#pragma warning disable 0169
		static Delegate GetGetErrorMessageHandler ()
		{
			if (cb_getErrorMessage == null)
				cb_getErrorMessage = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetErrorMessage);
			return cb_getErrorMessage;
		}

		static IntPtr n_GetErrorMessage (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Facebook.Ads.AdError __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.AdError> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Turns the managed string into a new Java string handle that is returned to the Java
			// caller.
			return JNIEnv.NewString (__this.ErrorMessage);
		}
#pragma warning restore 0169

		public virtual unsafe string ErrorMessage {
			[Register ("getErrorMessage", "()Ljava/lang/String;", "GetGetErrorMessageHandler")]
			get {
				const string __id = "getErrorMessage.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Converts the returned Java string to a managed string and releases the local
					// reference in the same step.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		[Register (".ctor", "(ILjava/lang/String;)V", "")]
		public unsafe AdError (int errorCode, string errorMessage) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set here means the Java object exists, and returning early keeps a
			// second one from being created for the same peer.
			if (Handle != IntPtr.Zero)
				return;

			// The Java string must exist before it can be placed in the argument array; the
			// finally block frees it whether or not construction succeeds.
			IntPtr native_errorMessage = JNIEnv.NewString (errorMessage);
			try {
				// The argument order matches the "(ILjava/lang/String;)V" signature: the int code
				// first, then the string handle.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (errorCode);
				__args [1] = new JniArgumentValue (native_errorMessage);
				// Passing the runtime type lets a managed subclass get a Java object of its
				// matching Java type rather than the base class.
				var __r = _members.InstanceMethods.StartCreateInstance ("(ILjava/lang/String;)V", ((object) this).GetType (), __args);
				// The handle must be attached before FinishCreateInstance, which runs the Java
				// constructor on the object this wrapper now holds.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(ILjava/lang/String;)V", this, __args);
			} finally {
				// The local reference is no longer needed once the Java constructor has run.
				JNIEnv.DeleteLocalRef (native_errorMessage);
			}
		}

		/// <summary>
		/// Calls a static Java factory with one int argument and wraps the AdError it returns.
		/// </summary>
		[Register ("internalError", "(I)Lcom/facebook/ads/AdError;", "")]
		public static unsafe global::Com.Facebook.Ads.AdError InternalError (int errorCode)
		{
			const string __id = "internalError.(I)Lcom/facebook/ads/AdError;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (errorCode);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.AdError> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}

	[global::Android.Runtime.Register ("com/facebook/ads/AdSize", DoNotGenerateAcw=true)]
	public class AdSize : global::Java.Lang.Object, global::Java.IO.ISerializable {
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[Register ("BANNER_320_50")]
		public static global::Com.Facebook.Ads.AdSize Banner32050 {
			// Same field-read pattern as the error constants: each access looks up the Java static
			// field and wraps the returned reference.
			get { return global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.AdSize> (_members.StaticFields.GetObjectValue ("BANNER_320_50.Lcom/facebook/ads/AdSize;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("BANNER_HEIGHT_50")]
		public static global::Com.Facebook.Ads.AdSize BannerHeight50 {
			get { return global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.AdSize> (_members.StaticFields.GetObjectValue ("BANNER_HEIGHT_50.Lcom/facebook/ads/AdSize;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("BANNER_HEIGHT_90")]
		public static global::Com.Facebook.Ads.AdSize BannerHeight90 {
			get { return global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.AdSize> (_members.StaticFields.GetObjectValue ("BANNER_HEIGHT_90.Lcom/facebook/ads/AdSize;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("INTERSTITIAL")]
		public static global::Com.Facebook.Ads.AdSize Interstitial {
			get { return global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.AdSize> (_members.StaticFields.GetObjectValue ("INTERSTITIAL.Lcom/facebook/ads/AdSize;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("RECTANGLE_HEIGHT_250")]
		public static global::Com.Facebook.Ads.AdSize RectangleHeight250 {
			get { return global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.AdSize> (_members.StaticFields.GetObjectValue ("RECTANGLE_HEIGHT_250.Lcom/facebook/ads/AdSize;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/facebook/ads/AdSize", typeof (AdSize));

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected AdSize (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "(II)V", "")]
		public unsafe AdSize (int width, int height) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early for the same reason as the error constructor, when the Java object
			// already backs this peer.
			if (Handle != IntPtr.Zero)
				return;

			// Both arguments are plain ints, so no JNI reference has to be released and the
			// finally block stays empty.
			try {
				// For new AdSize(320, 50), args[0] holds 320 and args[1] holds 50, matching the
				// "(II)V" signature of two ints.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (width);
				__args [1] = new JniArgumentValue (height);
				var __r = _members.InstanceMethods.StartCreateInstance ("(II)V", ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(II)V", this, __args);
			} finally {
			}
		}

		static Delegate cb_getHeight;
#pragma warning disable 0169
		static Delegate GetGetHeightHandler ()
		{
			if (cb_getHeight == null)
				cb_getHeight = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetHeight);
			return cb_getHeight;
		}

		/// <summary>
		/// Same reverse path as the error code callback: Java calls land here and are answered by
		/// the virtual Height property.
		/// </summary>
		static int n_GetHeight (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Facebook.Ads.AdSize __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.AdSize> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Height;
		}
#pragma warning restore 0169

		public virtual unsafe int Height {
			[Register ("getHeight", "()I", "GetGetHeightHandler")]
			get {
				const string __id = "getHeight.()I";
				try {
					// Calls Java getHeight with no arguments and returns the int unchanged.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate cb_getWidth;
#pragma warning disable 0169
		static Delegate GetGetWidthHandler ()
		{
			if (cb_getWidth == null)
				cb_getWidth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetWidth);
			return cb_getWidth;
		}

		/// <summary>
		/// Reverse path for Width; a managed override of Width is what Java receives.
		/// </summary>
		static int n_GetWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Facebook.Ads.AdSize __this = global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.AdSize> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Width;
		}
#pragma warning restore 0169

		public virtual unsafe int Width {
			[Register ("getWidth", "()I", "GetGetWidthHandler")]
			get {
				const string __id = "getWidth.()I";
				try {
					// Calls Java getWidth with no arguments and returns the int unchanged.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Unlike the public constructor, leaves creation to the Java static method and only wraps
		/// whatever AdSize it returns.
		/// </summary>
		[Register ("fromWidthAndHeight", "(II)Lcom/facebook/ads/AdSize;", "")]
		public static unsafe global::Com.Facebook.Ads.AdSize FromWidthAndHeight (int width, int height)
		{
			const string __id = "fromWidthAndHeight.(II)Lcom/facebook/ads/AdSize;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (width);
				__args [1] = new JniArgumentValue (height);
				// Calls the static method with the width first and the height second, matching the
				// "(II)" part of the key.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The wrapper takes over the local reference returned by the static call.
				return global::Java.Lang.Object.GetObject<global::Com.Facebook.Ads.AdSize> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}
}
