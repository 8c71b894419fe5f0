// Stand-in for the Material Components binding: the navigation drawer's NavigationView.
using Android.Content;
using Android.Runtime;
using Android.Views;

namespace Google.Android.Material.Navigation
{
	[Register ("com/google/android/material/navigation/NavigationView", DoNotGenerateAcw = true)]
	public class NavigationView : ViewGroup
	{
		IOnNavigationItemSelectedListener listener;

		public NavigationView (Context context) : base (context) { }

		public IMenu Menu { get; } = new MenuBuilder ();
		public void SetNavigationItemSelectedListener (IOnNavigationItemSelectedListener listener) => this.listener = listener;
		/// <summary>
		/// The listener's result is ignored here, whereas NavigationView checks the item when the
		/// listener returns true.
		/// </summary>
		internal void Select (IMenuItem item) => listener?.OnNavigationItemSelected (item);

		public interface IOnNavigationItemSelectedListener
		{
			bool OnNavigationItemSelected (IMenuItem menuItem);
		}
	}
}
