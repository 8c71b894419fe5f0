/*
 * Drives the app through Host, which launches an assembly, taps views by their text, opens the
 * drawer, grants permissions and records choosers, opened URLs and ads shown; each test then
 * checks the current activity and its views. Every test launches first and starts at the launcher
 * list in App.SecondActivity, and most reach MainActivity by tapping an image entry through Open.
 * Shown pairs the heading text with the name of the photo's image resource, so one assertion
 * checks both.
 */
using System.IO;
using System.Linq;
using Android.Content;
using Android.Widget;
using AndroidX.Core.View;
using AndroidX.DrawerLayout.Widget;
using Com.Facebook.Ads;
using Device;
using ImageViews.Photo;
using Xunit;

namespace App2.Tests
{
    public class AppTests
    {
        /// <summary>
        /// Looks the id up on whatever activity Host.Current is at the moment of the call, so it
        /// reads the screen left by the last tap, not the one the test started on.
        /// </summary>
        static T View<T>(int id) where T : Android.Views.View => Host.Current.FindViewById<T>(id);
        /// <summary>
        /// Host.NameOf turns the PhotoView's resource id back into a name, so tests compare names
        /// such as "other2" rather than integers.
        /// </summary>
        static (string Label, string Image) Shown => (View<TextView>(Resource.Id.h1).Text, Host.NameOf(View<PhotoView>(Resource.Id.photo_view).ImageResource));

        /// <summary>Launches the app and opens an image of the launcher's list.</summary>
        static void Open(string item)
        {
            Host.Launch(typeof(MainActivity).Assembly);
            Assert.True(Host.Tap(item));
        }

        /// <summary>
        /// A chooser wraps the intent it offers under ExtraIntent; the tests check that inner
        /// intent's action, type and data, not the chooser's own.
        /// </summary>
        static Intent Offered(Intent chooser) => (Intent)chooser.GetParcelableExtra(Intent.ExtraIntent);

        [Fact]
        public void TheLauncherListsACategoryAndOpensTheTappedImage()
        {
            Host.Launch(typeof(MainActivity).Assembly);
            Assert.IsType<App.SecondActivity>(Host.Current);
            IListAdapter items = View<ListView>(Resource.Id.list).Adapter;
            // Items are compared by their ToString text; the launcher's first list has three
            // entries.
            Assert.Equal(new[] { "Image#0", "Image#1", "Image#2" }, Enumerable.Range(0, items.Count).Select(i => items.GetItem(i).ToString()));
            Assert.True(Host.Tap("Image#1"));
            Assert.IsType<MainActivity>(Host.Current);
            // The entry at index 1 shows label "Image#1" with image "other2", so image names count
            // from one while labels keep the zero-based index.
            Assert.Equal(("Image#1", "other2"), Shown);
        }

        [Fact]
        public void ForwardAndBackStopAtTheEnds()
        {
            Open("Image#1");
            Host.Tap("Forward");
            Host.Tap("Forward");
            // From index 1 the first Forward reaches index 2, the last image, and the second
            // Forward leaves it there.
            Assert.Equal(("2", "other3"), Shown);
            Host.Tap("Back");
            Host.Tap("Back");
            Host.Tap("Back");
            // Three Backs from index 2 reach 0 after two taps; the third changes nothing.
            Assert.Equal(("0", "other1"), Shown);
        }

        [Fact]
        public void ShareAsksForThePermissionFirstThenOffersTheStoredImage()
        {
            Open("Image#0");
            Host.Tap("Share");
            // The first tap only requests the permission; no chooser starts until Grant and a
            // second tap.
            Assert.Equal(new[] { Android.Manifest.Permission.WriteExternalStorage }, Host.PermissionsAsked);
            Assert.Empty(Host.Choosers);
            Host.Grant();
            Host.Tap("Share");
            Intent chooser = Assert.Single(Host.Choosers);
            Assert.Equal("Share Image using", chooser.GetStringExtra(Intent.ExtraTitle));
            Assert.Equal((Intent.ActionSend, "image/*"), (Offered(chooser).Action, Offered(chooser).Type));
            Assert.StartsWith("content://media/", Offered(chooser).GetParcelableExtra(Intent.ExtraStream).ToString());
            // Besides the MediaStore content URI, sharing leaves a DCIM/Camera folder in the
            // host's storage.
            Assert.True(Directory.Exists(Path.Combine(Host.Storage, "DCIM", "Camera")));
        }

        [Fact]
        public void SetOffersTheImageThroughAttachData()
        {
            Open("Image#0");
            Host.Tap("Set");
            Host.Grant();
            Host.Tap("Set");
            Intent set = Offered(Assert.Single(Host.Choosers));
            // Unlike Share, Set puts the content URI in Data rather than in a stream extra and
            // declares image/jpeg.
            Assert.Equal((Intent.ActionAttachData, "image/jpeg"), (set.Action, set.Type));
            Assert.StartsWith("content://media/", set.Data.ToString());
            Assert.Contains(Intent.CategoryDefault, set.Categories);
        }

        [Fact]
        public void DrawerTitlesStartTheirCategoryOpenThePolicyAndExit()
        {
            Open("Image#0");
            Host.OpenDrawer();
            Assert.True(Host.Tap("Nature"));
            Assert.IsType<App.SecondActivity>(Host.Current);
            // The Nature category lists two entries instead of the default three.
            Assert.Equal(2, View<ListView>(Resource.Id.list).Adapter.Count);
            Host.Tap("Image#1");
            Assert.Equal(("Image#1", "nature2"), Shown);
            Host.OpenDrawer();
            Host.Tap("Privacy Policy");
            Assert.Equal("https://app-policy.example/privacy-policy", Assert.Single(Host.UrlsOpened));
            // The policy opens in a browser while MainActivity stays current.
            Assert.IsType<MainActivity>(Host.Current);
            Host.OpenDrawer();
            Host.Tap("Exit");
            Assert.Null(Host.Current);
        }

        [Fact]
        public void RateOpensTheMarketLinkOrTheWebPageWhereNoStoreIsInstalled()
        {
            Open("Image#0");
            Host.Tap("Rate");
            Host.StoreInstalled = true;
            Host.Tap("Rate");
            // Without a store the web search page opens; once StoreInstalled is set the market
            // scheme is used, and UrlsOpened keeps that order.
            Assert.Equal(new[] { "http://play.google.com/store/search?q=pub:Sample+Studio", "market://search?q=pub:Sample+Studio" }, Host.UrlsOpened);
        }

        [Fact]
        public void BackClosesAnOpenDrawerFirst()
        {
            Open("Image#0");
            Host.OpenDrawer();
            Host.Back();
            // With the drawer open, the first Back only closes it.
            Assert.False(View<DrawerLayout>(Resource.Id.drawer_layout).IsDrawerOpen(GravityCompat.Start));
            Host.Back();
            Assert.IsType<App.SecondActivity>(Host.Current);
        }

        [Fact]
        public void TheBannerIsMadeLoadedAndDestroyedWithTheActivity()
        {
            Open("Image#0");
            // The banner is the first child that MainActivity adds to banner_container.
            var banner = (AdView)View<LinearLayout>(Resource.Id.banner_container).GetChildAt(0);
            Assert.Equal("YOUR_PLACEMENT_ID", banner.PlacementId);
            Assert.Contains("banner YOUR_PLACEMENT_ID -1x50", Host.AdsShown);
            Assert.False(banner.IsAdInvalidated);
            Host.Back();
            // Leaving MainActivity destroys the banner along with it.
            Assert.True(banner.IsAdInvalidated);
        }
    }
}
