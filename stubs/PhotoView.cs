// Stand-in for the PhotoView binding: an ImageView (zooming is the device's alone).
using Android.Content;
using Android.Runtime;
using Android.Widget;

namespace ImageViews.Photo
{
	[Register ("com/github/chrisbanes/photoview/PhotoView", DoNotGenerateAcw = true)]
	public class PhotoView : ImageView
	{
		public PhotoView (Context context) : base (context) { }
	}
}
