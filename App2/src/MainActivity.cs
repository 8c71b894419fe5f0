/*
 * Full-screen image viewer: it reads a type and a starting label from its intent, gets the image
 * array from CommonFunctions.ImagesOfType, and shows the chosen image in a zoomable PhotoView
 * through Glide. Bottom action-menu buttons step forward and back through the array, share the
 * current image, or hand it to a set-as chooser. Every click counts toward loading an
 * interstitial. The drawer and options menus delegate to CommonFunctions.
 */
using System;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using Google.Android.Material.Navigation;
using AndroidX.DrawerLayout.Widget;
using ImageViews.Photo;
using Android.Content.Res;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Provider;
using AndroidX.Fragment.App;
using Android.Preferences;
using Com.Facebook.Ads;
using Android.Runtime;
using Com.Applovin.Sdk;
using Com.Applovin.Mediation.Ads;
using AndroidX.AppCompat.Widget;
using Com.Applovin.Mediation;
using Com.Bumptech.Glide;

namespace App2
{
    [Activity(Label = "@string/app_name", Theme = "@style/AppTheme.NoActionBar")]
    public partial class MainActivity : AppCompatActivity, NavigationView.IOnNavigationItemSelectedListener
    {
        /// <summary>
        /// The same instance is used by MaxInitListener and InterstitialListener, and CheckInterval
        /// loads it again.
        /// </summary>
        MaxInterstitialAd iAd;
        AdView adView;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_main);
            AndroidX.AppCompat.Widget.Toolbar toolbar = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            SupportActionBar.SetHomeButtonEnabled(true);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            DrawerLayout drawer = FindViewById<DrawerLayout>(Resource.Id.drawer_layout);
            ActionBarDrawerToggle toggle = new ActionBarDrawerToggle(this, drawer, toolbar, Resource.String.navigation_drawer_open, Resource.String.navigation_drawer_close);
            drawer.AddDrawerListener(toggle);
            toggle.SyncState();
            // Ad SDKs start; the interstitial is loaded once AppLovin reports it is initialized.
            AudienceNetworkAds.Initialize(this);
            AppLovinSdk.GetInstance(this).MediationProvider = "max";
            iAd = new MaxInterstitialAd("YOUR_MAX_AD_UNIT_ID", this);
            AppLovinSdk.InitializeSdk(this, new MaxInitListener(iAd));
            AndroidX.AppCompat.Widget.ActionMenuView amv = FindViewById<AndroidX.AppCompat.Widget.ActionMenuView>(Resource.Id.myActionMenuView);
            PhotoView imageView = FindViewById<PhotoView>(Resource.Id.photo_view);
            IMenu menu = amv.Menu;
            MenuInflater.Inflate(Resource.Menu.my_bottom_menu, menu);
           // A missing type extra gives null, which ImagesOfType maps to the others array.
           string type= Intent.GetStringExtra("type");
            TypedArray imgs = CommonFunctions.ImagesOfType(Resources, type);
            TextView indexLabel = FindViewById<TextView>(Resource.Id.h1);
            indexLabel.Text = Intent.GetStringExtra("id2");
            // The label doubles as the current index: a starting extra such as "Image#3" gives 3
            // once the prefix is stripped. A label that does not parse as an integer makes
            // Convert.ToInt32 throw.
            int i = Convert.ToInt32(indexLabel.Text.Replace("Image#", ""));
            Glide.With(this).Load(imgs.GetResourceId(i, -1)).Into(imageView);
            // Captured by the click handler, so it counts every bottom-menu click for the life of
            // this activity, including clicks that change nothing.
            int interval = 0;
            amv.MenuItemClick += (sender, e) => {
                interval++;
                // The index is re-read from the label on each click because the label is the only
                // place the position is kept. After the first step the label holds a bare number
                // such as "4", which Replace leaves unchanged.
                i = Convert.ToInt32(indexLabel.Text.Replace("Image#", ""));
                if (e.Item.TitleFormatted.ToString() == "Forward")
                {
                    // Forward stops at the last index: with 10 images length is 9, so from 8 it
                    // moves to 9, and from 9 it does nothing. Back likewise stops at 0.
                    int length = imgs.Length() -1;
                    if (i < length)
                    {
                        indexLabel.Text = (i + 1).ToString();
                        Glide.With(this).Load(imgs.GetResourceId(i + 1, -1)).Into(imageView);
                    }
                }else if(e.Item.TitleFormatted.ToString() == "Back")
                {
                    if(i != 0)
                    {
                        indexLabel.Text = (i - 1).ToString();
                        Glide.With(this).Load(imgs.GetResourceId(i - 1, -1)).Into(imageView);
                    }
                }else if(e.Item.TitleFormatted.ToString() == "Share")
                {
                    CheckDir();
                    if (Build.VERSION.SdkInt >= BuildVersionCodes.M)
                    {
                        // On API 23 and later the write permission is checked at run time. When it
                        // is missing, this tap only requests it with code 2 and shares nothing, so
                        // the user has to tap again once it is granted.
                        if (this.CheckSelfPermission(Android.Manifest.Permission.WriteExternalStorage) != Permission.Granted)
                        {
                            RequestPermissions(new string[]
                            {
                                  Android.Manifest.Permission.WriteExternalStorage
                            }, 2);
                        }
                        else
                        {
                            ShareWallpaper(imgs, i);

                        }
                    }
                    else
                    {
                        ShareWallpaper(imgs, i);
                    }
                }
                else if(e.Item.TitleFormatted.ToString() == "Set")
                {
                    CheckDir();
                    if (Build.VERSION.SdkInt >= BuildVersionCodes.M)
                    {
                        // This is the same permission gate as Share, leading to SetAsWallpaper.
                        if (this.CheckSelfPermission(Android.Manifest.Permission.WriteExternalStorage) != Permission.Granted)
                        {
                            RequestPermissions(new string[]
                            {
                                  Android.Manifest.Permission.WriteExternalStorage
                            }, 2);
                        }
                        else
                        {
                            SetAsWallpaper(imgs, i);
                           
                        }
                    }
                    else
                    {
                        SetAsWallpaper(imgs, i);
                    }
                }
                // Runs after every branch, so clicks 5, 10, 15 and so on start a new interstitial
                // load.
                CheckInterval(interval);
            };
          
            

            NavigationView navigationView = FindViewById<NavigationView>(Resource.Id.nav_view); 
            navigationView.SetNavigationItemSelectedListener(this);
            ShowBanner();
        }
        private void ShareWallpaper(TypedArray imgs, int i)
        {
            // Decodes the full resource into a bitmap, adds it to the shared image store titled
            // with the current time, and parses the string that InsertImage returns into the URI
            // that is shared. Each share inserts a new entry.
            Bitmap icon = BitmapFactory.DecodeResource(Resources,
                           imgs.GetResourceId(i, -1));
            Android.Net.Uri bmpUri = Android.Net.Uri.Parse(MediaStore.Images.Media.InsertImage(ContentResolver, icon, DateTime.Now.ToString(), null));

            Intent share = new Intent(Intent.ActionSend);
            share.SetType("image/*");
            share.PutExtra(Intent.ExtraStream, bmpUri);
            StartActivity(Intent.CreateChooser(share, "Share Image using"));
        }
        private void SetAsWallpaper(TypedArray imgs, int i)
        {
            Bitmap icon = BitmapFactory.DecodeResource(Resources,
                           imgs.GetResourceId(i, -1));
            Android.Net.Uri bmpUri = Android.Net.Uri.Parse(MediaStore.Images.Media.InsertImage(ContentResolver, icon, DateTime.Now.ToString(), null));
            // ATTACH_DATA asks the app the user picks to use the inserted image for another
            // purpose, such as a wallpaper; the data is tagged image/jpeg.
            Intent intent = new Intent(Intent.ActionAttachData);
            intent.AddCategory(Intent.CategoryDefault);
            intent.SetDataAndType(bmpUri, "image/jpeg");
            intent.PutExtra("mimeType", "image/jpeg");
            StartActivity(Intent.CreateChooser(intent, "Set as:"));
        }
        /// <summary>
        /// Every fifth click loads a new interstitial, which InterstitialListener shows.
        /// </summary>
        private void CheckInterval(int interval)
        {
            // interval is incremented before this call, so it is never 0 here and the first load
            // comes on the fifth click.
            if (interval % 5 == 0)
            {
                iAd.LoadAd();
            }
        }
        private void CheckDir()
        {
            try
            {
                Java.IO.File storageDirectory;
                // Mkdir creates only one level, so DCIM is made before DCIM/Camera. Any exception
                // is swallowed, and the caller carries on either way.
                storageDirectory = new Java.IO.File(Android.OS.Environment.ExternalStorageDirectory.AbsolutePath + Java.IO.File.Separator + "DCIM");
                if (!storageDirectory.Exists())
                {
                    storageDirectory.Mkdir();
                }
                storageDirectory = new Java.IO.File(Android.OS.Environment.ExternalStorageDirectory.AbsolutePath + Java.IO.File.Separator + "DCIM" + Java.IO.File.Separator + "Camera");
                if (!storageDirectory.Exists())
                {
                    storageDirectory.Mkdir();
                }
            }
            catch
            {

            }

        }
        public override void OnBackPressed()
        {

            DrawerLayout drawer = FindViewById<DrawerLayout>(Resource.Id.drawer_layout);
            // Back first closes an open drawer and leaves the activity only when the drawer is
            // already closed.
            if (drawer.IsDrawerOpen(AndroidX.Core.View.GravityCompat.Start))
            {
                drawer.CloseDrawer(AndroidX.Core.View.GravityCompat.Start);
            }
            else
            {
                base.OnBackPressed();
            }
        }
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.nav_drawer, menu);
            return true;
        }
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            return CommonFunctions.OptionsItemSelected(item.ItemId, this);
        }

        public bool OnNavigationItemSelected(IMenuItem item)
        {
            // Each destination title opens SecondActivity with a new type extra; the intent
            // returned by NavigationItemSelected is not used.
            Intent intent = new Intent(this, typeof(App.SecondActivity));
            var title = item.TitleFormatted.ToString();
            CommonFunctions.NavigationItemSelected(this,intent, title,this);
            DrawerLayout drawer = FindViewById<DrawerLayout>(Resource.Id.drawer_layout);
            // The drawer is closed even after Exit, which has already called FinishAffinity.
            drawer.CloseDrawer(AndroidX.Core.View.GravityCompat.Start);
            return true;
        }
        protected override void OnDestroy()
        {
            if (adView != null)
            {
                adView.Destroy();
            }
            base.OnDestroy();

        }
        protected override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
        }
    }
}
