// Stand-in for the AndroidX bindings (AppCompat, DrawerLayout, Core, Fragment): the activity base
// with its support action bar, the toolbar, the bottom ActionMenuView and the navigation drawer.
using System;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.Fragment.App;

namespace AndroidX.Fragment.App
{
	[Register ("androidx/fragment/app/FragmentActivity", DoNotGenerateAcw = true)]
	public class FragmentActivity : Activity
	{
	}
}

namespace AndroidX.AppCompat.App
{
	[Register ("androidx/appcompat/app/AppCompatActivity", DoNotGenerateAcw = true)]
	public class AppCompatActivity : FragmentActivity
	{
		public ActionBar SupportActionBar { get; private set; }
		public void SetSupportActionBar (Toolbar toolbar) => SupportActionBar = new ActionBar ();
	}

	/// <summary>The toolbar as action bar; its up button is drawn by the device alone.</summary>
	[Register ("androidx/appcompat/app/ActionBar", DoNotGenerateAcw = true)]
	public class ActionBar : Java.Lang.Object
	{
		public void SetHomeButtonEnabled (bool enabled) { }
		public void SetDisplayHomeAsUpEnabled (bool showHomeAsUp) { }
	}

	/// <summary>Draws the drawer's button in the toolbar; the host opens the drawer itself.</summary>
	[Register ("androidx/appcompat/app/ActionBarDrawerToggle", DoNotGenerateAcw = true)]
	public class ActionBarDrawerToggle : Java.Lang.Object, global::AndroidX.DrawerLayout.Widget.DrawerLayout.IDrawerListener
	{
		public ActionBarDrawerToggle (Activity activity, global::AndroidX.DrawerLayout.Widget.DrawerLayout drawerLayout, Toolbar toolbar, int openDrawerContentDescRes, int closeDrawerContentDescRes) { }
		public void SyncState () { }
	}
}

namespace AndroidX.AppCompat.Widget
{
	[Register ("androidx/appcompat/widget/Toolbar", DoNotGenerateAcw = true)]
	public class Toolbar : ViewGroup
	{
		public Toolbar (Context context) : base (context) { }
	}

	[Register ("androidx/appcompat/widget/ActionMenuView", DoNotGenerateAcw = true)]
	public class ActionMenuView : LinearLayout
	{
		public ActionMenuView (Context context) : base (context) { }

		public IMenu Menu { get; } = new MenuBuilder ();
		public event EventHandler<MenuItemClickEventArgs> MenuItemClick;
		internal void Click (IMenuItem item) => MenuItemClick?.Invoke (this, new MenuItemClickEventArgs (item));

		public class MenuItemClickEventArgs : EventArgs
		{
			public MenuItemClickEventArgs (IMenuItem item) { Item = item; }
			public IMenuItem Item { get; }
		}
	}
}

namespace AndroidX.DrawerLayout.Widget
{
	[Register ("androidx/drawerlayout/widget/DrawerLayout", DoNotGenerateAcw = true)]
	public class DrawerLayout : ViewGroup
	{
		bool open;

		public DrawerLayout (Context context) : base (context) { }

		/// <summary>Shows only its drawer while open, and only its content while closed.</summary>
		public bool IsDrawerOpen (int gravity) => open;
		public void OpenDrawer (int gravity) => open = true;
		public void CloseDrawer (int gravity) => open = false;
		public void AddDrawerListener (IDrawerListener listener) { }

		public interface IDrawerListener
		{
		}
	}
}

namespace AndroidX.Core.View
{
	public static class GravityCompat
	{
		public const int Start = 8388611;
	}
}
