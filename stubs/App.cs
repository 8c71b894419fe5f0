// Stand-in for Android's app, content and os classes (Mono.Android): activities run by the host
// in Host.cs, intents, the app's own resources read from its assembly, the main looper, external
// storage in a folder of this machine, and the media store on it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Device;
using Google.Android.Material.Navigation;

namespace Android.App
{
	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ActivityAttribute : Attribute
	{
		public string Label { get; set; }
		public string Theme { get; set; }
		public bool MainLauncher { get; set; }
	}

	[Register ("android/app/Application", DoNotGenerateAcw = true)]
	public class Application : Context
	{
		public static Context Context { get; } = new Application ();
	}

	[Register ("android/app/Activity", DoNotGenerateAcw = true)]
	public class Activity : Context
	{
		internal View Content;
		internal readonly IMenu Options = new MenuBuilder ();
		Resources resources;

		public Intent Intent { get; set; }
		public Resources Resources => resources ??= new Resources (GetType ().Assembly);
		public MenuInflater MenuInflater => new MenuInflater (Resources);
		public ContentResolver ContentResolver { get; } = new ContentResolver ();

		protected internal virtual void OnCreate (Bundle savedInstanceState) { }
		protected internal virtual void OnDestroy () { }
		protected virtual void OnSaveInstanceState (Bundle outState) { }
		public virtual bool OnCreateOptionsMenu (IMenu menu) => true;
		public virtual bool OnOptionsItemSelected (IMenuItem item) => false;
		public virtual void OnBackPressed () => Finish ();

		public void SetContentView (int layoutResID) => Content = Resources.Inflate (layoutResID, this);
		public T FindViewById<T> (int id) where T : View => (T) Content?.Find (id);
		public Permission CheckSelfPermission (string permission) => Host.Granted.Contains (permission) ? Permission.Granted : Permission.Denied;
		public void RequestPermissions (string [] permissions, int requestCode) => Host.PermissionsAsked.AddRange (permissions);
		public void Finish () => Host.Finish (this);
		public void FinishAffinity () => Host.FinishAffinity ();
	}
}

namespace Android.Content
{
	[Register ("android/content/Context", DoNotGenerateAcw = true)]
	public abstract class Context : Java.Lang.Object
	{
		public virtual void StartActivity (Intent intent) => Host.StartActivity (intent);
	}

	public class ActivityNotFoundException : Exception
	{
		public ActivityNotFoundException (string message) : base (message) { }
	}

	[Register ("android/content/ContentResolver", DoNotGenerateAcw = true)]
	public class ContentResolver : Java.Lang.Object
	{
	}

	[Register ("android/content/Intent", DoNotGenerateAcw = true)]
	public class Intent : Java.Lang.Object, IParcelable
	{
		public const string ActionAttachData = "android.intent.action.ATTACH_DATA";
		public const string ActionChooser = "android.intent.action.CHOOSER";
		public const string ActionSend = "android.intent.action.SEND";
		public const string ActionView = "android.intent.action.VIEW";
		public const string CategoryDefault = "android.intent.category.DEFAULT";
		public const string ExtraIntent = "android.intent.extra.INTENT";
		public const string ExtraStream = "android.intent.extra.STREAM";
		public const string ExtraTitle = "android.intent.extra.TITLE";
		readonly Dictionary<string, object> extras = new Dictionary<string, object> ();

		public Intent (string action) { Action = action; }
		public Intent (string action, Android.Net.Uri uri) { Action = action; Data = uri; }
		public Intent (Context packageContext, System.Type type) { Component = type; }

		public string Action { get; }
		public Android.Net.Uri Data { get; private set; }
		public string Type { get; private set; }
		public ICollection<string> Categories { get; } = new List<string> ();
		internal System.Type Component { get; }

		public Intent SetType (string type) { Type = type; return this; }
		public Intent SetDataAndType (Android.Net.Uri data, string type) { Data = data; Type = type; return this; }
		public Intent AddCategory (string category) { Categories.Add (category); return this; }
		public Intent PutExtra (string name, string value) { extras [name] = value; return this; }
		public Intent PutExtra (string name, IParcelable value) { extras [name] = value; return this; }
		public string GetStringExtra (string name) => extras.GetValueOrDefault (name) as string;
		public Java.Lang.Object GetParcelableExtra (string name) => extras.GetValueOrDefault (name) as Java.Lang.Object;

		public static Intent CreateChooser (Intent target, string title) =>
			new Intent (ActionChooser).PutExtra (ExtraIntent, target).PutExtra (ExtraTitle, title);
	}
}

namespace Android.Content.PM
{
	public enum Permission
	{
		Denied = -1,
		Granted = 0,
	}
}

namespace Android.Content.Res
{
	/// <summary>
	/// The app's resources: the XML and drawables built into its assembly under their folder and
	/// file names, with the ids of its Resource class.
	/// </summary>
	[Register ("android/content/res/Resources", DoNotGenerateAcw = true)]
	public sealed class Resources : Java.Lang.Object
	{
		internal static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";
		readonly Assembly app;
		readonly Type designer;

		internal Resources (Assembly app)
		{
			this.app = app;
			designer = app.GetTypes ().First (t => t.Name == "Resource" && t.GetNestedType ("Layout") != null);
		}

		public TypedArray ObtainTypedArray (int id)
		{
			string name = Name (id);
			return new TypedArray (Files ("values/")
				.SelectMany (f => XElement.Load (app.GetManifestResourceStream (f)).Elements ("array"))
				.First (a => (string) a.Attribute ("name") == name)
				.Elements ("item").Select (item => Id (item.Value)).ToArray ());
		}

		/// <summary>The id of a reference such as @drawable/car1 or @+id/h1.</summary>
		internal int Id (string reference)
		{
			string [] parts = reference.TrimStart ('@', '+').Split ('/');
			return (int) designer.GetNestedType (char.ToUpperInvariant (parts [0] [0]) + parts [0] [1..]).GetField (parts [1]).GetValue (null);
		}

		internal string Name (int id) => designer.GetNestedTypes ().SelectMany (t => t.GetFields ())
			.FirstOrDefault (f => (int) f.GetValue (null) == id)?.Name;

		internal XElement Xml (string folder, int id) => XElement.Load (app.GetManifestResourceStream (folder + "/" + Name (id) + ".xml"));

		internal byte [] Drawable (int id)
		{
			string file = Files ("drawable/" + Name (id) + ".").FirstOrDefault ();
			if (file == null)
				return null;
			using var data = new MemoryStream ();
			app.GetManifestResourceStream (file).CopyTo (data);
			return data.ToArray ();
		}

		IEnumerable<string> Files (string prefix) => app.GetManifestResourceNames ().Where (n => n.StartsWith (prefix));

		/// <summary>Makes the stand-in view of each tag's Java name, with its id, menu and children.</summary>
		internal View Inflate (int layout, Context context) => Inflate (Xml ("layout", layout), context);

		View Inflate (XElement e, Context context)
		{
			string tag = e.Name.LocalName;
			string name = (tag.Contains ('.') ? tag : (tag == "View" ? "android.view." : "android.widget.") + tag).Replace ('.', '/');
			Type type = typeof (View).Assembly.GetTypes ().First (t => t.GetCustomAttribute<RegisterAttribute> (false)?.Name == name);
			var view = (View) Activator.CreateInstance (type, context);
			if (e.Attribute (AndroidNs + "id") is XAttribute id)
				view.Id = Id (id.Value);
			if (e.Attributes ().FirstOrDefault (a => a.Name.LocalName == "menu") is XAttribute menu)
				new MenuInflater (this).Inflate (Id (menu.Value), ((NavigationView) view).Menu);
			foreach (XElement child in e.Elements ())
				((ViewGroup) view).AddView (Inflate (child, context));
			return view;
		}
	}

	[Register ("android/content/res/TypedArray", DoNotGenerateAcw = true)]
	public sealed class TypedArray : Java.Lang.Object
	{
		readonly int [] ids;
		internal TypedArray (int [] ids) { this.ids = ids; }

		public int Length () => ids.Length;
		public int GetResourceId (int index, int defValue) => index >= 0 && index < ids.Length ? ids [index] : defValue;
	}
}

namespace Android.OS
{
	public interface IParcelable : IJavaObject
	{
	}

	[Register ("android/os/Bundle", DoNotGenerateAcw = true)]
	public sealed class Bundle : Java.Lang.Object
	{
	}

	public enum BuildVersionCodes
	{
		M = 23,
		UpsideDownCake = 34,
	}

	public static class Build
	{
		public static class VERSION
		{
			public static BuildVersionCodes SdkInt => BuildVersionCodes.UpsideDownCake;
		}
	}

	public static class Environment
	{
		public static Java.IO.File ExternalStorageDirectory => new Java.IO.File (Host.Storage);
	}

	/// <summary>Posts to the main looper.</summary>
	[Register ("android/os/Handler", DoNotGenerateAcw = true)]
	public class Handler : Java.Lang.Object
	{
		public bool PostDelayed (Action action, long delayMillis)
		{
			MainLooper.Post (action, delayMillis);
			return true;
		}
	}

	/// <summary>The main thread's queue: messages run in time order as the host advances its clock.</summary>
	static class MainLooper
	{
		static readonly SortedDictionary<(long At, long Order), Action> queue = new SortedDictionary<(long, long), Action> ();
		static long now, order;

		internal static void Post (Action action, long delayMillis) => queue.Add ((now + delayMillis, order++), action);

		internal static void Advance (long millis)
		{
			long until = now + millis;
			while (queue.Count > 0 && queue.Keys.First ().At <= until) {
				var first = queue.First ();
				queue.Remove (first.Key);
				now = first.Key.At;
				first.Value ();
			}
			now = until;
		}

		internal static void Clear () => queue.Clear ();
	}
}

namespace Android.Net
{
	[Register ("android/net/Uri", DoNotGenerateAcw = true)]
	public sealed class Uri : Java.Lang.Object, IParcelable
	{
		readonly string text;
		Uri (string text) { this.text = text; }

		public static Uri Parse (string uriString) => new Uri (uriString);
		public string Scheme => text.Contains (':') ? text [..text.IndexOf (':')] : null;
		public override string ToString () => text;
	}
}

namespace Android.Graphics
{
	[Register ("android/graphics/Bitmap", DoNotGenerateAcw = true)]
	public sealed class Bitmap : Java.Lang.Object
	{
		internal Bitmap (byte [] data) { Data = data; }
		internal byte [] Data { get; }
	}

	public static class BitmapFactory
	{
		public static Bitmap DecodeResource (Resources res, int id) => res.Drawable (id) is byte [] data ? new Bitmap (data) : null;
	}
}

namespace Android.Provider
{
	public static class MediaStore
	{
		public static class Images
		{
			public static class Media
			{
				/// <summary>Stores the picture in Pictures on external storage and gives its content URI.</summary>
				public static string InsertImage (ContentResolver cr, Android.Graphics.Bitmap source, string title, string description)
				{
					DirectoryInfo pictures = Directory.CreateDirectory (Path.Combine (Host.Storage, "Pictures"));
					int id = pictures.GetFiles ().Length + 1;
					File.WriteAllBytes (Path.Combine (pictures.FullName, id + ".png"), source.Data);
					return "content://media/external/images/media/" + id;
				}
			}
		}
	}
}

namespace Android
{
	public static class Manifest
	{
		public static class Permission
		{
			public const string WriteExternalStorage = "android.permission.WRITE_EXTERNAL_STORAGE";
		}
	}

	/// <summary>The framework's own resource ids.</summary>
	public static class Resource
	{
		public static class Layout
		{
			public const int SimpleListItem1 = 17367043;
		}
	}
}

namespace Android.Preferences
{
	/// <summary>Here so that the namespace, which MainActivity imports, exists.</summary>
	public static class PreferenceManager
	{
	}
}

namespace Java.IO
{
	[Register ("java/io/File", DoNotGenerateAcw = true)]
	public class File : Java.Lang.Object
	{
		readonly string path;
		public File (string pathname) { path = pathname; }

		public static string Separator => "/";
		public string AbsolutePath => Path.GetFullPath (path);
		public bool Exists () => System.IO.File.Exists (path) || Directory.Exists (path);

		public bool Mkdir ()
		{
			if (Exists () || !Directory.Exists (Path.GetDirectoryName (path)))
				return false;
			Directory.CreateDirectory (path);
			return true;
		}
	}
}

namespace Java.Util.Concurrent
{
	[Register ("java/util/concurrent/TimeUnit", DoNotGenerateAcw = true)]
	public sealed class TimeUnit : Java.Lang.Object
	{
		readonly long millis;
		TimeUnit (long millis) { this.millis = millis; }

		public static TimeUnit Seconds { get; } = new TimeUnit (1000);
		public long ToMillis (long duration) => duration * millis;
	}
}
