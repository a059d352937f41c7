// Plays Android's part for the app: prepares the device stand-in, starts the launcher activity, prints the screen shown and reads commands.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Belvarel.Droid;
using Belvarel.Droid.Activities;
using Belvarel.Droid.Utils;
using Firebase.Messaging;
using MvvmCross.Platforms.Android.Binding.Views;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using WindowsAzure.Messaging;

static class Program
{
	static readonly Dictionary<int, string> ids = typeof(Resource.Id).GetFields(BindingFlags.Public | BindingFlags.Static)
		.GroupBy(f => (int)f.GetValue(null)).ToDictionary(g => g.Key, g => g.First().Name);
	static int toastsSeen;
	// Registrations already printed; each Register call makes its own tags array, so a re-registration counts as new.
	static (string Handle, string[] Tags)[] registrationsSeen = { };
	static TextWriter screen;

	static void Main(string[] args)
	{
		// The app's own folder is Xamarin's Personal folder; the phone's storage holds the example's photos.
		var app = Directory.CreateTempSubdirectory("belvarel-device-").FullName;
		Environment.SetEnvironmentVariable("HOME", app);
		Environment.GetFolderPath(Environment.SpecialFolder.Personal, Environment.SpecialFolderOption.Create);
		var storage = Path.Combine(app, "sdcard");
		var phone = Path.GetFullPath(args.FirstOrDefault() ?? "example/data/phone");
		foreach (var file in Directory.EnumerateFiles(phone, "*", SearchOption.AllDirectories))
		{
			var copy = Path.Combine(storage, Path.GetRelativePath(phone, file));
			Directory.CreateDirectory(Path.GetDirectoryName(copy));
			File.Copy(file, copy);
			// IMG_yyyyMMdd names give the photo its date.
			if (DateTime.TryParseExact(Path.GetFileNameWithoutExtension(file).Split('_').Last(), "yyyyMMdd", null, 0, out var date))
				File.SetLastWriteTime(copy, date);
		}
		Android.OS.Environment.ExternalStorageDirectory = new Java.IO.File(storage);
		Application.Wifi.ConnectionInfo.IpAddress = 0x0100007F;
		Application.Connectivity.ActiveNetworkInfo.IsConnected = true;
		CrossPermissions.Current.Granted.UnionWith(new[] { Permission.Storage, Permission.Photos });
		Application.AssetsFolder = Path.Combine(AppContext.BaseDirectory, "Assets");
		Application.Launcher = typeof(LauncherActivity);
		// The device's language, as a Unix shell gives it: de_DE.UTF-8 -> de; unset, C or POSIX -> en.
		var language = (Environment.GetEnvironmentVariable("LANG") ?? "").Split('_', '.', '@')[0];
		Java.Util.Locale.Default = new Java.Util.Locale(language is "" or "C" or "POSIX" ? "en" : language);

		// The screen goes to the standard output, the app's own log to the error output.
		screen = Console.Out;
		Console.SetOut(Console.Error);
		Application.Context.StartActivity(new Intent(Application.Context, typeof(LauncherActivity)));
		screen.WriteLine("commands: tap ID [N] | type ID TEXT | scroll ID | back | push TEXT | launch | quit");
		while (true)
		{
			screen.WriteLine(Settle());
			toastsSeen = Toast.Shown.Count;
			lock (NotificationHub.Registrations)
				registrationsSeen = NotificationHub.Registrations.ToArray();
			screen.Write("> ");
			var line = Console.ReadLine()?.Trim();
			if (line == null || line == "quit")
				break;
			try
			{
				Run(line);
			}
			catch (Exception e)
			{
				screen.WriteLine($"! {e.GetType().Name}: {e.Message}");
			}
		}
		try { Directory.Delete(app, true); } catch (IOException) { }
		Environment.Exit(0);
	}

	static void Run(string line)
	{
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		var rest = words.Length > 1 ? line.Substring(line.IndexOf(' ') + 1).Trim() : "";
		switch (words.FirstOrDefault())
		{
			case "tap":
				var n = words.Length > 2 && int.TryParse(words.Last(), out var i) ? i : (int?)null;
				var name = n == null ? rest : string.Join(" ", words.Skip(1).SkipLast(1));
				if (name == "notification")
				{
					var id = Application.Notifications.Notifications.Keys.ElementAt(n ?? 0);
					var intent = Application.Notifications.Notifications[id].ContentIntent;
					Application.Notifications.Notifications.Remove(id);
					intent.Send();
					return;
				}
				var found = Find(name);
				var list = found.Count == 1 && n != null && IsList(found[0]) ? (ViewGroup)found[0] : null;
				var view = list != null ? list.GetChildAt(n.Value) : found.ElementAtOrDefault(n ?? 0);
				// As a touch does, the tap goes to the nearest view that takes clicks.
				while (view != null && !view.PerformClick())
					view = view.Parent;
				if (view == null)
					screen.WriteLine("! nothing to tap: " + rest);
				break;
			case "type":
				if (Find(words.ElementAtOrDefault(1)).FirstOrDefault() is TextView text)
					text.Text = rest.Substring(words[1].Length).Trim();
				else
					screen.WriteLine("! no text field " + words.ElementAtOrDefault(1));
				break;
			case "scroll":
				// A swipe up on the list: it scrolls down.
				if (Find(rest).FirstOrDefault() is RecyclerView recycler)
					recycler.ScrollBy(0, 100);
				else
					screen.WriteLine("! no list " + rest);
				break;
			case "back":
				Application.Activities.LastOrDefault()?.OnBackPressed();
				break;
			case "push":
				new FirebaseMessageHandlerService().OnMessageReceived(new RemoteMessage(new Dictionary<string, string> { ["message"] = rest }));
				break;
			case "launch":
				// As closing the app from the recent apps and tapping its icon do: the activities end, the process and its data stay.
				Application.Activities.LastOrDefault()?.FinishAffinity();
				Application.Context.StartActivity(new Intent(Application.Context, typeof(LauncherActivity)));
				break;
			default:
				screen.WriteLine("! unknown command");
				break;
		}
	}

	// The views of the top dialog, or else of the top activity, whose id name (or text) is the given one.
	static List<View> Find(string name)
	{
		var root = Dialog.Shown.LastOrDefault()?.Window.DecorView ?? Application.Activities.LastOrDefault()?.Window.DecorView;
		var found = new List<View>();
		void Walk(View v)
		{
			if (v.Visibility != ViewStates.Visible)
				return;
			if (ids.TryGetValue(v.Id, out var id) && id == name || v is TextView t && t.Text == name)
				found.Add(v);
			for (var i = 0; v is ViewGroup g && i < g.ChildCount; i++)
				Walk(g.GetChildAt(i));
		}
		if (root != null)
			Walk(root);
		return found;
	}

	static bool IsList(View v) => v is RecyclerView || v is MvxGridView;

	// Polls the screen until it stays the same for a second (at most 30 s): the app's async work has settled.
	static string Settle()
	{
		string last = null;
		var stable = Stopwatch.StartNew();
		var total = Stopwatch.StartNew();
		while (total.ElapsedMilliseconds < 30000)
		{
			Thread.Sleep(100);
			string now;
			try
			{
				now = Screen();
			}
			catch (Exception)
			{
				continue;
			}
			if (now != last)
			{
				last = now;
				stable.Restart();
			}
			else if (stable.ElapsedMilliseconds >= 1000)
				break;
		}
		return last;
	}

	static string Screen()
	{
		var s = new StringBuilder();
		var top = Application.Activities.LastOrDefault();
		s.AppendLine("== " + (top?.GetType().Name ?? "no activity: the app is closed"));
		if (top != null)
			Print(s, top.Window.DecorView, 0, null);
		foreach (var dialog in Dialog.Shown.ToArray())
		{
			s.AppendLine("-- dialog");
			Print(s, dialog.Window.DecorView, 0, null);
		}
		foreach (var toast in Toast.Shown.Skip(toastsSeen).ToArray())
			s.AppendLine("-- toast: " + toast);
		lock (NotificationHub.Registrations)
			foreach (var (handle, tags) in NotificationHub.Registrations.Except(registrationsSeen))
				s.AppendLine($"-- push registration: {handle} tags {string.Join(" ", tags)}");
		foreach (var (id, notification) in Application.Notifications.Notifications.ToArray())
			s.AppendLine($"-- notification {id}: {notification.Title}: {notification.Text}");
		return s.ToString().TrimEnd();
	}

	// One line per view with an id or a text: id, type, text, state; rows of lists by index; a hidden view without its children.
	static void Print(StringBuilder s, View v, int depth, int? row)
	{
		var parts = new List<string>();
		if (row != null)
			parts.Add($"[{row}]");
		if (ids.TryGetValue(v.Id, out var id))
			parts.Add(id);
		if (v is TextView t && (t.Text != "" || v is EditText))
			parts.Add($"\"{t.Text}\"");
		if (v is CompoundButton c)
			parts.Add(c.Checked ? "[x]" : "[ ]");
		if (v is ImageView image && image.Bitmap?.Path != null)
			parts.Add("image " + Path.GetFileName(image.Bitmap.Path));
		if (v.Background is Drawable d && d.Path != null)
			parts.Add("background " + Path.GetFileName(d.Path));
		if (v is WebView web)
			parts.Add("url " + web.Url);
		if (v.Visibility != ViewStates.Visible)
			parts.Add(v.Visibility.ToString().ToLowerInvariant());
		var shown = parts.Count > 0;
		if (shown)
			s.Append(' ', depth * 2).Append(v.GetType().Name).Append(' ').AppendLine(string.Join(" ", parts));
		if (v.Visibility != ViewStates.Visible)
			return;
		for (var i = 0; v is ViewGroup g && i < g.ChildCount; i++)
			Print(s, g.GetChildAt(i), shown ? depth + 1 : depth, IsList(v) ? i : null);
	}
}
