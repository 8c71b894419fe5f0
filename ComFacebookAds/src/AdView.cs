using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Facebook.Ads {
	/// <summary>
	/// A banner view: a RelativeLayout that shows the ad of its placement once it is loaded.
	/// </summary>
	[global::Android.Runtime.Register ("com/facebook/ads/AdView", DoNotGenerateAcw=true)]
	public class AdView : global::Android.Widget.RelativeLayout, global::Com.Facebook.Ads.IAd {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/facebook/ads/AdView", typeof (AdView));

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

		protected AdView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "(Landroid/content/Context;Ljava/lang/String;Lcom/facebook/ads/AdSize;)V", "")]
		public unsafe AdView (global::Android.Content.Context context, string placementId, global::Com.Facebook.Ads.AdSize adSize) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Landroid/content/Context;Ljava/lang/String;Lcom/facebook/ads/AdSize;)V";

			// A wrapper already bound to a Java object skips creating a second one.
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_placementId = JNIEnv.NewString (placementId);
			try {
				// Arguments in the order of the signature: the context, the placement id, the size.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_placementId);
				__args [2] = new JniArgumentValue ((adSize == null) ? IntPtr.Zero : ((global::Java.Lang.Object) adSize).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_placementId);
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (adSize);
			}
		}

		public virtual unsafe bool IsAdInvalidated {
			// True once the view is destroyed.
			[Register ("isAdInvalidated", "()Z", "")]
			get {
				const string __id = "isAdInvalidated.()Z";
				try {
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
		}

		public virtual unsafe string? PlacementId {
			[Register ("getPlacementId", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getPlacementId.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		[Register ("destroy", "()V", "")]
		public virtual unsafe void Destroy ()
		{
			const string __id = "destroy.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		[Register ("loadAd", "()V", "")]
		public virtual unsafe void LoadAd ()
		{
			const string __id = "loadAd.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		[Register ("setExtraHints", "(Lcom/facebook/ads/ExtraHints;)V", "")]
		public virtual unsafe void SetExtraHints (global::Com.Facebook.Ads.ExtraHints? p0)
		{
			const string __id = "setExtraHints.(Lcom/facebook/ads/ExtraHints;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}
	}
}
