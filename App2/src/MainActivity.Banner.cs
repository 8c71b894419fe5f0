using Android.Widget;
using Com.Facebook.Ads;

namespace App2
{
    public partial class MainActivity
    {
        /// <summary>
        /// Puts an Audience Network banner in the banner container and loads it; OnDestroy
        /// destroys it.
        /// </summary>
        private void ShowBanner()
        {
            adView = new AdView(this, "YOUR_PLACEMENT_ID", AdSize.BannerHeight50);
            LinearLayout bannerContainer = FindViewById<LinearLayout>(Resource.Id.banner_container);
            bannerContainer.AddView(adView);
            adView.LoadAd();
        }
    }
}
