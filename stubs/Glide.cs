// Stand-in for the Glide binding: loads a drawable of the app into an ImageView.
using Android.Content;
using Android.Runtime;
using Android.Widget;

namespace Com.Bumptech.Glide
{
	[Register ("com/bumptech/glide/Glide", DoNotGenerateAcw = true)]
	public sealed class Glide : Java.Lang.Object
	{
		public static RequestManager With (Context context) => new RequestManager ();
	}

	[Register ("com/bumptech/glide/RequestManager", DoNotGenerateAcw = true)]
	public sealed class RequestManager : Java.Lang.Object
	{
		public RequestBuilder Load (int resourceId) => new RequestBuilder (resourceId);
	}

	[Register ("com/bumptech/glide/RequestBuilder", DoNotGenerateAcw = true)]
	public sealed class RequestBuilder : Java.Lang.Object
	{
		readonly int resourceId;
		internal RequestBuilder (int resourceId) { this.resourceId = resourceId; }

		/// <summary>Shows the drawable; an id that names none (such as -1) leaves the view empty.</summary>
		public void Into (ImageView view) => view.SetImageResource (resourceId);
	}
}
