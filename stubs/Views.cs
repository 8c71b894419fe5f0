// Stand-in for Android's views and widgets (Mono.Android): a tree of managed views inflated from
// the app's layouts, menus read from its menu XML, and the list, image and text views it shows.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Runtime;
using Java.Lang;

namespace Android.Views
{
	[Register ("android/view/View", DoNotGenerateAcw = true)]
	public class View : Java.Lang.Object
	{
		public View (Context context) { }
		protected View (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public int Id { get; set; } = -1;

		internal virtual View Find (int id) => Id == id ? this : null;
	}

	[Register ("android/view/ViewGroup", DoNotGenerateAcw = true)]
	public class ViewGroup : View
	{
		readonly List<View> children = new List<View> ();

		public ViewGroup (Context context) : base (context) { }
		protected ViewGroup (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public int ChildCount => children.Count;
		public View GetChildAt (int index) => children [index];
		/// <summary>
		/// Adds the child without checking for a parent, so one view can sit in two groups or twice
		/// in one. Android throws IllegalStateException when the child already has a parent.
		/// </summary>
		public void AddView (View child) => children.Add (child);

		internal override View Find (int id) => base.Find (id) ?? children.Select (c => c.Find (id)).FirstOrDefault (v => v != null);
	}

	public interface IMenu
	{
		IMenuItem Add (int groupId, int itemId, int order, string title);
		int Size ();
		IMenuItem GetItem (int index);
	}

	public interface IMenuItem
	{
		int ItemId { get; }
		ICharSequence TitleFormatted { get; }
	}

	sealed class MenuBuilder : IMenu
	{
		readonly List<IMenuItem> items = new List<IMenuItem> ();

		/// <summary>
		/// groupId and order are ignored, and items stay in the order they were added. Android
		/// sorts a menu's items by their order.
		/// </summary>
		public IMenuItem Add (int groupId, int itemId, int order, string title)
		{
			var item = new MenuItemImpl (itemId, title);
			items.Add (item);
			return item;
		}

		public int Size () => items.Count;
		public IMenuItem GetItem (int index) => items [index];
	}

	sealed class MenuItemImpl : Java.Lang.Object, IMenuItem
	{
		readonly string title;
		internal MenuItemImpl (int itemId, string title) { ItemId = itemId; this.title = title; }

		public int ItemId { get; }
		public ICharSequence TitleFormatted => new Java.Lang.String (title);
	}

	[Register ("android/view/MenuInflater", DoNotGenerateAcw = true)]
	public class MenuInflater : Java.Lang.Object
	{
		readonly Resources resources;
		internal MenuInflater (Resources resources) { this.resources = resources; }

		/// <summary>
		/// Only each item's id and title are read. Descendants also takes the items inside submenus
		/// and adds them flat to this menu, whereas Android's MenuInflater puts them in a SubMenu.
		/// </summary>
		public void Inflate (int menuRes, IMenu menu)
		{
			foreach (var item in resources.Xml ("menu", menuRes).Descendants ("item"))
				menu.Add (0, resources.Id ((string) item.Attribute (Resources.AndroidNs + "id")), 0, (string) item.Attribute (Resources.AndroidNs + "title"));
		}
	}
}

namespace Android.Widget
{
	using Android.Views;

	[Register ("android/widget/LinearLayout", DoNotGenerateAcw = true)]
	public class LinearLayout : ViewGroup
	{
		public LinearLayout (Context context) : base (context) { }
	}

	[Register ("android/widget/RelativeLayout", DoNotGenerateAcw = true)]
	public class RelativeLayout : ViewGroup
	{
		protected RelativeLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("android/widget/TextView", DoNotGenerateAcw = true)]
	public class TextView : View
	{
		public TextView (Context context) : base (context) { }

		public string Text { get; set; }
	}

	[Register ("android/widget/ImageView", DoNotGenerateAcw = true)]
	public class ImageView : View
	{
		public ImageView (Context context) : base (context) { }

		/// <summary>The drawable shown, or -1 for none.</summary>
		public int ImageResource { get; private set; } = -1;
		public void SetImageResource (int resId) => ImageResource = resId;
	}

	public interface IListAdapter
	{
		int Count { get; }
		Java.Lang.Object GetItem (int position);
	}

	[Register ("android/widget/ArrayAdapter", DoNotGenerateAcw = true)]
	public class ArrayAdapter<T> : Java.Lang.Object, IListAdapter
	{
		readonly IList<T> objects;
		public ArrayAdapter (Context context, int textViewResourceId, IList<T> objects) { this.objects = objects; }

		public int Count => objects.Count;
		public Java.Lang.Object GetItem (int position) => new Java.Lang.String (objects [position].ToString ());
	}

	[Register ("android/widget/AdapterView", DoNotGenerateAcw = true)]
	public abstract class AdapterView : ViewGroup
	{
		protected AdapterView (Context context) : base (context) { }

		public event EventHandler<ItemClickEventArgs> ItemClick;
		internal void Click (int position) => ItemClick?.Invoke (this, new ItemClickEventArgs (position));

		public class ItemClickEventArgs : EventArgs
		{
			public ItemClickEventArgs (int position) { Position = position; }
			public int Position { get; }
		}
	}

	[Register ("android/widget/ListView", DoNotGenerateAcw = true)]
	public class ListView : AdapterView
	{
		public ListView (Context context) : base (context) { }

		public IListAdapter Adapter { get; set; }
	}
}
