using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Facebook.Ads {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.facebook.ads']/class[@name='ExtraHints']"
	[global::Android.Runtime.Register ("com/facebook/ads/ExtraHints", DoNotGenerateAcw=true)]
	public class ExtraHints : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/facebook/ads/ExtraHints", typeof (ExtraHints));

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected ExtraHints (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
