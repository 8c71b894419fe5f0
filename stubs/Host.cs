// The host part of the stand-in: what Android itself does for an app, and no more. It launches the
// activity marked MainLauncher, starts and finishes activities and runs their lifecycle calls,
// delivers a tap to what the screen shows, opens the drawer, grants what was asked for, advances
// the main looper's clock, and keeps what leaves the app: choosers shown, URLs opened, permissions
// asked, ads shown.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.View;
using AndroidX.DrawerLayout.Widget;
using Com.Applovin.Mediation.Ads;
using Google.Android.Material.Navigation;

namespace Device
{
	public static class Host
	{
		static readonly List<Activity> activities = new List<Activity> ();
		internal static readonly HashSet<string> Granted = new HashSet<string> ();
		public static readonly List<Intent> Choosers = new List<Intent> ();
		public static readonly List<string> UrlsOpened = new List<string> ();
		public static readonly List<string> PermissionsAsked = new List<string> ();
		public static readonly List<string> AdsShown = new List<string> ();

		/// <summary>Whether a store app takes market: links; a test's alone to set.</summary>
		public static bool StoreInstalled { get; set; }

		/// <summary>External storage: a new folder of this machine at each launch.</summary>
		public static string Storage { get; private set; }

		public static Activity Current => activities.LastOrDefault ();
		public static IMenu OptionsMenu => Current?.Options;

		/// <summary>Starts the app afresh at the activity marked MainLauncher.</summary>
		public static Activity Launch (Assembly app)
		{
			activities.Clear ();
			Granted.Clear ();
			Choosers.Clear ();
			UrlsOpened.Clear ();
			PermissionsAsked.Clear ();
			AdsShown.Clear ();
			StoreInstalled = false;
			MaxInterstitialAd.FailingLoads = MaxInterstitialAd.FailingShows = 0;
			MainLooper.Clear ();
			if (Storage != null)
				Directory.Delete (Storage, true);
			Storage = Directory.CreateTempSubdirectory ("sdcard").FullName;
			Type launcher = app.GetTypes ().Single (t => t.GetCustomAttribute<ActivityAttribute> ()?.MainLauncher == true);
			Run (() => StartActivity (new Intent (Application.Context, launcher)));
			return Current;
		}

		/// <summary>Taps the list item or menu item of that title on the screen; false where there is none.</summary>
		public static bool Tap (string title)
		{
			foreach (View view in Screen ()) {
				if (view is ListView list)
					for (int i = 0; i < list.Adapter.Count; i++)
						if (list.Adapter.GetItem (i).ToString () == title)
							return Run (() => list.Click (i));
				if (view is ActionMenuView bar && Item (bar.Menu, title) is IMenuItem action)
					return Run (() => bar.Click (action));
				if (view is NavigationView navigation && Item (navigation.Menu, title) is IMenuItem destination)
					return Run (() => navigation.Select (destination));
			}
			return Current is Activity activity && Item (activity.Options, title) is IMenuItem option
				&& Run (() => activity.OnOptionsItemSelected (option));
		}

		public static void Back ()
		{
			if (Current is Activity activity)
				Run (activity.OnBackPressed);
		}

		public static void OpenDrawer () => Run (() => Screen ().OfType<DrawerLayout> ().FirstOrDefault ()?.OpenDrawer (GravityCompat.Start));

		public static void Grant () => Granted.UnionWith (PermissionsAsked);

		public static void Wait (long millis) => MainLooper.Advance (millis);

		/// <summary>The views on the screen: a DrawerLayout shows its NavigationView alone while open.</summary>
		public static IEnumerable<View> Screen () => Current?.Content is View content ? Visible (content) : Enumerable.Empty<View> ();

		/// <summary>The name of a resource id of the app, such as a drawable's.</summary>
		public static string NameOf (int id) => Current?.Resources.Name (id);

		static IEnumerable<View> Visible (View view)
		{
			yield return view;
			if (view is ViewGroup group)
				for (int i = 0; i < group.ChildCount; i++)
					if (!(view is DrawerLayout drawer) || drawer.IsDrawerOpen (GravityCompat.Start) == group.GetChildAt (i) is NavigationView)
						foreach (View shown in Visible (group.GetChildAt (i)))
							yield return shown;
		}

		static IMenuItem Item (IMenu menu, string title) =>
			Enumerable.Range (0, menu.Size ()).Select (menu.GetItem).FirstOrDefault (item => item.TitleFormatted.ToString () == title);

		/// <summary>Runs a step, then the messages it left due on the main looper.</summary>
		static bool Run (Action step)
		{
			step ();
			MainLooper.Advance (0);
			return true;
		}

		internal static void StartActivity (Intent intent)
		{
			string scheme = intent.Data?.Scheme;
			if (intent.Component != null) {
				var activity = (Activity) Activator.CreateInstance (intent.Component);
				activity.Intent = intent;
				activities.Add (activity);
				activity.OnCreate (null);
				activity.OnCreateOptionsMenu (activity.Options);
			} else if (intent.Action == Intent.ActionChooser)
				Choosers.Add (intent);
			else if (intent.Action == Intent.ActionView && (scheme == "http" || scheme == "https" || scheme == "market" && StoreInstalled))
				UrlsOpened.Add (intent.Data.ToString ());
			else
				throw new ActivityNotFoundException ("No Activity found to handle " + intent.Action + " " + intent.Data);
		}

		internal static void Finish (Activity activity)
		{
			if (activities.Remove (activity))
				activity.OnDestroy ();
		}

		internal static void FinishAffinity ()
		{
			for (int i = activities.Count - 1; i >= 0; i--)
				Finish (activities [i]);
		}
	}
}
