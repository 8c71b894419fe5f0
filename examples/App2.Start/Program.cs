// The start of App2: it plays the device's part and no more. It launches the MainLauncher activity
// and prints the screen, then reads one tap a line from standard input (the title of a list item
// or a menu item, or back, drawer, grant, wait N for N seconds) and prints the screen after each.
using System;
using System.Linq;
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using Com.Facebook.Ads;
using Device;
using Google.Android.Material.Navigation;

int choosers = 0, urls = 0, permissions = 0, ads = 0;
Host.Launch(typeof(App2.MainActivity).Assembly);
PrintScreen();
string line;
while ((line = Console.ReadLine()?.Trim()) != null)
{
    Console.WriteLine($"> {line}");
    try
    {
        if (line == "back") Host.Back();
        else if (line == "drawer") Host.OpenDrawer();
        else if (line == "grant") Host.Grant();
        else if (line.StartsWith("wait ")) Host.Wait(long.Parse(line.Substring(5)) * 1000);
        else if (!Host.Tap(line)) Console.WriteLine($"  nothing on the screen is called \"{line}\"");
    }
    catch (Exception e)
    {
        Console.WriteLine($"  the app stopped: {e.GetType().Name}: {e.Message}");
    }
    PrintScreen();
}

void PrintScreen()
{
    Console.WriteLine(Host.Current == null ? "no activity: the app has ended" : $"activity: {Host.Current.GetType().FullName}");
    foreach (View view in Host.Screen())
    {
        switch (view)
        {
            case AdView banner:
                Console.WriteLine($"  banner: {banner.PlacementId}, invalidated {banner.IsAdInvalidated}");
                break;
            case TextView label:
                Console.WriteLine($"  label: {label.Text}");
                break;
            case ImageView image:
                Console.WriteLine($"  image: {Host.NameOf(image.ImageResource) ?? "none"}");
                break;
            case ListView list:
                Console.WriteLine($"  list: {string.Join(", ", Enumerable.Range(0, list.Adapter.Count).Select(list.Adapter.GetItem))}");
                break;
            case ActionMenuView bar:
                Console.WriteLine($"  menu: {Titles(bar.Menu)}");
                break;
            case NavigationView navigation:
                Console.WriteLine($"  drawer: {Titles(navigation.Menu)}");
                break;
        }
    }
    if (Host.OptionsMenu?.Size() > 0) Console.WriteLine($"  options: {Titles(Host.OptionsMenu)}");
    foreach (Intent chooser in Host.Choosers.Skip(choosers))
    {
        Intent target = (Intent)chooser.GetParcelableExtra(Intent.ExtraIntent);
        Console.WriteLine($"  chooser \"{chooser.GetStringExtra(Intent.ExtraTitle)}\": {target.Action} {target.Type} data {target.Data?.ToString() ?? "none"}, stream {target.GetParcelableExtra(Intent.ExtraStream)?.ToString() ?? "none"}");
    }
    foreach (string url in Host.UrlsOpened.Skip(urls)) Console.WriteLine($"  URL opened: {url}");
    foreach (string permission in Host.PermissionsAsked.Skip(permissions)) Console.WriteLine($"  permission asked: {permission}");
    foreach (string ad in Host.AdsShown.Skip(ads)) Console.WriteLine($"  ad shown: {ad}");
    (choosers, urls, permissions, ads) = (Host.Choosers.Count, Host.UrlsOpened.Count, Host.PermissionsAsked.Count, Host.AdsShown.Count);
}

static string Titles(IMenu menu) => string.Join(", ", Enumerable.Range(0, menu.Size()).Select(i => menu.GetItem(i).TitleFormatted));
