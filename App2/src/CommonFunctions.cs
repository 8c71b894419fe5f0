/*
 * Shared menu handling and image lookup for the activities. The drawer handler writes a "type"
 * string extra onto a caller-supplied intent and starts it. ImagesOfType later maps that same
 * string back to a typed array of images, so the strings written in NavigationItemSelected must
 * match those tested in ImagesOfType. The options handler acts only on the rate item, opening the
 * store listing.
 */
using System;
using Android.Content;
using Android.Net;

namespace App2
{
    internal class CommonFunctions
    {
        /// <summary>
        /// Always returns true, so every options item is reported as handled, even ids other than
        /// the rate item, which do nothing here.
        /// </summary>
        internal static bool OptionsItemSelected(int id, Context context)
        {
            if (id == Resource.Id.action_rate)
            {
                // The market URI needs a store app to handle it; if starting it throws, the catch
                // retries with a web URI that a browser can open.
                try
                {
                    context.StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse("market://search?q=pub:Sample+Studio")));
                }
                catch
                {
                    context.StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse("http://play.google.com/store/search?q=pub:Sample+Studio")));
                }
            }
            return true;
        }
        /// <summary>
        /// The image array of a "type" extra, for both activities; a missing or unknown type falls
        /// through to the others array.
        /// </summary>
        internal static Android.Content.Res.TypedArray ImagesOfType(Android.Content.Res.Resources resources, string type)
        {
            Android.Content.Res.TypedArray imgs = null;
            if (type == "mountains")
            {
                 // The choice rests on the type string alone; for example "buildings" reads
                 // nature_array, and null or "others" both read others_array.
                 imgs = resources.ObtainTypedArray(Resource.Array.new_array);
            }else if (type=="flowers")
            {
                 imgs = resources.ObtainTypedArray(Resource.Array.flowers_array);
            }
            else if (type == "buildings")
            {
                 imgs = resources.ObtainTypedArray(Resource.Array.nature_array);
            }
            else if (type == "roads")
            {
                 imgs = resources.ObtainTypedArray(Resource.Array.roads_array);
            }
            else if (type == "rivers")
            {
                 imgs = resources.ObtainTypedArray(Resource.Array.rivers_array);
            }
            else
            {
                 imgs = resources.ObtainTypedArray(Resource.Array.others_array);
            }
            return imgs;
        }
        /// <summary>
        /// Titles are compared exactly, so a renamed menu label falls through to the start branch
        /// with no type extra, which ImagesOfType reads as others. For example "Cars" stores
        /// "mountains", which resolves to new_array. The returned intent is the same object that
        /// was passed in.
        /// </summary>
        internal static Intent NavigationItemSelected(Context context, Intent intent,string title, Android.App.Activity activity)
        {
           
            if (title == "Cars")
            {
                intent.PutExtra("type", "mountains");
            }
            else if (title == "Flowers")
            {
                intent.PutExtra("type", "flowers");
            }
            else if (title == "Nature")
            {
                intent.PutExtra("type", "buildings");
            }
            else if (title == "Roads")
            {
                intent.PutExtra("type", "roads");
            }
            else if (title == "Others")
            {
                intent.PutExtra("type", "others");
            }
            else if (title == "Rivers")
            {
                intent.PutExtra("type", "rivers");
            }
            else if (title == "Privacy Policy")
            {
                context.StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse("https://app-policy.example/privacy-policy")));
                // The policy page opens in a browser and the method returns early, so the given
                // intent is not started.
                return intent;
            }
            // Exit closes the whole task; every other title, including an unknown one, starts the
            // given intent.
            if (title == "Exit")
            {
                // FinishAffinity finishes this activity and the activities below it in the task
                // that share its affinity.
                activity.FinishAffinity();
            }
            else
            {
                context.StartActivity(intent);
            }
            return intent;
        }
    }
}
