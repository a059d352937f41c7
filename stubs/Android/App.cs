// Stands in for Mono.Android's app, content, OS and system services: plain state the host sets (device state lives in Android.App.Application).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Android.App
{
	[AttributeUsage(AttributeTargets.Class)]
	public class ActivityAttribute : Attribute
	{
		public string Label { get; set; }
		public bool MainLauncher { get; set; }
		public bool NoHistory { get; set; }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class ServiceAttribute : Attribute { }

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class IntentFilterAttribute : Attribute { public IntentFilterAttribute(string[] actions) { } }

	public class Application : ContextWrapper
	{
		public static Context Context { get; set; } = new Application();
		public static readonly List<Activity> Activities = new List<Activity>();
		public static readonly List<Intent> Intents = new List<Intent>();
		public static readonly HashSet<string> Permissions = new HashSet<string>();
		public static readonly PackageInfo Package = new PackageInfo { PackageName = "app", VersionName = "1.0", VersionCode = 1 };
		public static Type Launcher { get; set; }
		public static string AssetsFolder { get; set; } = "Assets";
		public static readonly Android.Net.ConnectivityManager Connectivity = new Android.Net.ConnectivityManager();
		public static readonly Android.Net.Wifi.WifiManager Wifi = new Android.Net.Wifi.WifiManager();
		public static readonly NotificationManager Notifications = new NotificationManager();
		public static readonly ClipboardManager Clipboard = new ClipboardManager();
	}

	public class Service : ContextWrapper { }

	public class Activity : ContextWrapper
	{
		LayoutInflater inflater;
		Window window;
		internal bool IsResumed;
		public Intent Intent { get; set; }
		public bool IsFinishing { get; private set; }
		public LayoutInflater LayoutInflater => inflater ??= new LayoutInflater(this);
		public Window Window => window ??= new Window(this);
		public IWindowManager WindowManager { get; } = new Android.Views.WindowManager();
		public View CurrentFocus => Window.DecorView.FindFocus();
		public virtual void SetContentView(int layoutResID) => SetContentView(LayoutInflater.Inflate(layoutResID, null));
		public virtual void SetContentView(View view) { Window.DecorView.RemoveAllViews(); Window.DecorView.AddView(view); }
		public T FindViewById<T>(int id) where T : View => Window.DecorView.FindViewById<T>(id);
		public View FindViewById(int id) => Window.DecorView.FindViewById(id);
		/// <summary>
		/// Runs the action at once on the calling thread, whatever thread that is. Android runs it
		/// at once only on the UI thread and otherwise posts it to the UI thread's queue.
		/// </summary>
		public void RunOnUiThread(Action action) => action();
		protected virtual void OnCreate(Bundle savedInstanceState) { }
		protected virtual void OnStart() { }
		protected virtual void OnResume() { }
		protected virtual void OnPause() { }
		protected virtual void OnStop() { }
		protected virtual void OnDestroy() { }
		public virtual void OnBackPressed() => Finish();
		internal void Create() { OnCreate(null); OnStart(); Resume(); }
		internal virtual void Resume() { if (!IsResumed) { IsResumed = true; OnResume(); } }
		internal virtual void Pause() { if (IsResumed) { IsResumed = false; OnPause(); } }

		public virtual void Finish()
		{
			if (IsFinishing)
				return;
			IsFinishing = true;
			var top = Application.Activities.LastOrDefault() == this;
			Pause();
			OnStop();
			OnDestroy();
			Application.Activities.Remove(this);
			if (top)
				Application.Activities.LastOrDefault()?.Resume();
		}

		public void FinishAffinity() { foreach (var a in Application.Activities.ToArray()) a.Finish(); }
	}

	public class Dialog : Java.Lang.Object
	{
		public static readonly List<Dialog> Shown = new List<Dialog>();
		public Dialog(Context context, int themeResId) { Context = context; Window = new Window(context); }
		public Context Context { get; }
		public Window Window { get; }
		public bool Cancelable { get; private set; } = true;
		public event EventHandler CancelEvent;
		public void SetCancelable(bool flag) => Cancelable = flag;
		public void SetContentView(int layoutResID) { Window.DecorView.RemoveAllViews(); LayoutInflater.From(Context).Inflate(layoutResID, Window.DecorView); }
		public T FindViewById<T>(int id) where T : View => Window.DecorView.FindViewById<T>(id);
		public virtual void Show() { if (!Shown.Contains(this)) Shown.Add(this); }
		public void Hide() => Shown.Remove(this);
		public void Dismiss() => Shown.Remove(this);
		public void Cancel() { CancelEvent?.Invoke(this, EventArgs.Empty); Dismiss(); }
	}

	public class DialogClickEventArgs : EventArgs
	{
		public DialogClickEventArgs(int which) { Which = which; }
		public int Which { get; }
	}

	public class AlertDialog : Dialog
	{
		readonly Dictionary<int, Button> buttons = new Dictionary<int, Button>();
		AlertDialog(Context context) : base(context, 0) { }
		public string Title { get; private set; }
		public string Message { get; private set; }
		public View View { get; private set; }
		public void SetTitle(string title) => Title = title;
		public void SetMessage(string message) => Message = message;
		public void SetView(View view) => View = view;
		public void SetButton(string text, EventHandler<DialogClickEventArgs> handler) => AddButton(-1, text, handler);
		public void SetButton2(string text, EventHandler<DialogClickEventArgs> handler) => AddButton(-2, text, handler);
		public Button GetButton(int whichButton) => buttons.TryGetValue(whichButton, out var b) ? b : null;

		void AddButton(int which, string text, EventHandler<DialogClickEventArgs> handler)
		{
			var button = buttons[which] = new Button(Context) { Text = text };
			button.Click += (s, e) => { handler?.Invoke(this, new DialogClickEventArgs(which)); Dismiss(); };
		}

		public override void Show()
		{
			Window.DecorView.RemoveAllViews();
			foreach (var v in new[] { Title == null ? null : new TextView(Context) { Text = Title }, Message == null ? null : new TextView(Context) { Text = Message }, View, GetButton(-2), GetButton(-1) })
				if (v != null)
					Window.DecorView.AddView(v);
			base.Show();
		}

		public class Builder
		{
			readonly Context context;
			public Builder(Context context) { this.context = context; }
			public AlertDialog Create() => new AlertDialog(context);
		}
	}

	[Flags]
	public enum NotificationFlags { AutoCancel = 16 }

	public class Notification : Java.Lang.Object
	{
		Notification() { }
		public Notification(int icon, string tickerText) { Icon = icon; Title = tickerText; }
		public NotificationFlags Flags;
		public int Icon { get; private set; }
		public string ChannelId { get; private set; }
		public string Title { get; private set; }
		public string Text { get; private set; }
		public PendingIntent ContentIntent { get; private set; }
		public void SetLatestEventInfo(Context context, string contentTitle, string contentText, PendingIntent contentIntent) { Title = contentTitle; Text = contentText; ContentIntent = contentIntent; }

		public class Builder
		{
			readonly Notification n = new Notification();
			public Builder(Context context) { }
			public Builder(Context context, string channelId) { n.ChannelId = channelId; }
			public Builder SetContentIntent(PendingIntent intent) { n.ContentIntent = intent; return this; }
			public Builder SetSmallIcon(int icon) { n.Icon = icon; return this; }
			public Builder SetContentTitle(string title) { n.Title = title; return this; }
			public Builder SetContentText(string text) { n.Text = text; return this; }
			public Notification Build() => n;
		}
	}

	public class NotificationManager : Java.Lang.Object
	{
		public readonly Dictionary<int, Notification> Notifications = new Dictionary<int, Notification>();
		public void Notify(int id, Notification notification) => Notifications[id] = notification;
	}

	public enum PendingIntentFlags { }

	public class PendingIntent : Java.Lang.Object
	{
		readonly Context context;
		PendingIntent(Context context, Intent intent) { this.context = context; Intent = intent; }
		public Intent Intent { get; }
		public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent(context, intent);
		public void Send() => context.StartActivity(Intent);
	}

	public enum Importance { Foreground = 100, Background = 400 }

	public class ActivityManager : Java.Lang.Object
	{
		/// <summary>
		/// This stub reports Foreground exactly when some activity is resumed. Android fills in the
		/// state the system holds for the process.
		/// </summary>
		public static void GetMyMemoryState(RunningAppProcessInfo outState) => outState.Importance = Application.Activities.Any(a => a.IsResumed) ? Importance.Foreground : Importance.Background;
		public class RunningAppProcessInfo : Java.Lang.Object { public Importance Importance { get; set; } }
	}
}

namespace Android.Content
{
	[Flags]
	public enum ActivityFlags { ClearTask = 32768, ClearTop = 67108864, NewTask = 268435456 }

	public class Context : Java.Lang.Object
	{
		public const string ConnectivityService = "connectivity", WifiService = "wifi", NotificationService = "notification", InputMethodService = "input_method", ClipboardService = "clipboard";
		public Resources Resources => Resources.Shared;
		public Context ApplicationContext => Application.Context;
		public PackageManager PackageManager => new PackageManager();
		public string PackageName => Application.Package.PackageName;
		public ContentResolver ContentResolver => new ContentResolver();
		public AssetManager Assets => new AssetManager();
		public Permission CheckSelfPermission(string permission) => Application.Permissions.Contains(permission) ? Permission.Granted : Permission.Denied;

		public Java.Lang.Object GetSystemService(string name) => name switch
		{
			ConnectivityService => Application.Connectivity,
			WifiService => Application.Wifi,
			NotificationService => Application.Notifications,
			InputMethodService => new Android.Views.InputMethods.InputMethodManager(),
			ClipboardService => Application.Clipboard,
			_ => null
		};

		public void StartActivity(Intent intent)
		{
			// An intent without a component class is only recorded in Application.Intents. Android
			// would resolve it and throw ActivityNotFoundException when nothing matches.
			if (intent.ComponentType == null)
			{
				Application.Intents.Add(intent);
				return;
			}
			var all = Application.Activities;
			var top = all.LastOrDefault();
			var cleared = intent.Flags.HasFlag(ActivityFlags.ClearTask) ? all.ToList() : intent.Flags.HasFlag(ActivityFlags.ClearTop) ? all.SkipWhile(a => a.GetType() != intent.ComponentType).ToList() : new List<Activity>();
			if (top?.GetType().GetCustomAttribute<ActivityAttribute>()?.NoHistory == true)
				cleared.Add(top);
			var activity = (Activity)Activator.CreateInstance(intent.ComponentType);
			activity.Intent = intent;
			top?.Pause();
			all.Add(activity);
			// The new activity is created, started and resumed before StartActivity returns, and
			// before the cleared activities finish. Android schedules this after the caller
			// returns.
			activity.Create();
			foreach (var a in cleared)
				a.Finish();
		}
	}

	public class ContextWrapper : Context { public Context BaseContext => this; }
	public class ContentResolver : Java.Lang.Object { }
	public class ClipboardManager : Java.Lang.Object { public string Text { get; set; } }

	public class Intent : Java.Lang.Object
	{
		public const string ActionView = "android.intent.action.VIEW";
		readonly Dictionary<string, object> extras = new Dictionary<string, object>();
		public Intent(Context packageContext, Type type) { ComponentType = type; }
		public Intent(string action) { Action = action; }
		public Intent(string action, Android.Net.Uri uri) : this(action) { Data = uri; }
		public Type ComponentType { get; }
		public string Action { get; }
		public Android.Net.Uri Data { get; }
		public string Package { get; private set; }
		public ActivityFlags Flags { get; private set; }
		public Intent PutExtra(string name, bool value) { extras[name] = value; return this; }
		public Intent PutExtra(string name, string value) { extras[name] = value; return this; }
		/// <summary>
		/// A stored string under this name makes the cast throw InvalidCastException. Android
		/// returns defaultValue on a type mismatch.
		/// </summary>
		public bool GetBooleanExtra(string name, bool defaultValue) => extras.TryGetValue(name, out var v) ? (bool)v : defaultValue;
		public string GetStringExtra(string name) => extras.TryGetValue(name, out var v) ? v as string : null;
		public Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }
		public Intent SetPackage(string packageName) { Package = packageName; return this; }
	}

	public interface ISharedPreferences : IJavaObject
	{
		string GetString(string key, string defValue);
		ISharedPreferencesEditor Edit();
	}

	public interface ISharedPreferencesEditor : IJavaObject
	{
		ISharedPreferencesEditor PutString(string key, string value);
		void Apply();
	}
}

namespace Android.Content.PM
{
	public enum Permission { Denied = -1, Granted = 0 }
	public enum PackageInfoFlags { }

	public class PackageInfo : Java.Lang.Object
	{
		public string PackageName { get; set; }
		public string VersionName { get; set; }
		public int VersionCode { get; set; }
	}

	public class PackageManager : Java.Lang.Object
	{
		public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags) => Application.Package;
		public Intent GetLaunchIntentForPackage(string packageName) => Application.Launcher == null ? null : new Intent(Application.Context, Application.Launcher);
	}
}

namespace Android.Content.Res
{
	public class Resources : Java.Lang.Object
	{
		internal static readonly Resources Shared = new Resources();
		/// <summary>
		/// The display size is fixed here. Android reports the device's real metrics.
		/// </summary>
		public DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics { WidthPixels = 1080, HeightPixels = 1920 };
		/// <summary>
		/// This stub returns false for every id, even an unknown one. Android returns the
		/// resource's value and throws Resources.NotFoundException for an id it doesn't have.
		/// </summary>
		public bool GetBoolean(int id) => false;
	}

	public class AssetManager : Java.Lang.Object
	{
		public System.IO.Stream Open(string fileName) => System.IO.File.OpenRead(System.IO.Path.Combine(Application.AssetsFolder, fileName));
	}
}

namespace Android.OS
{
	public class Bundle : Java.Lang.Object { }
	public interface IBinder : IJavaObject { }
	public enum BuildVersionCodes { Honeycomb = 11, O = 26 }

	public static class Build
	{
		public static string Model { get; set; } = "stand-in";
		public static class VERSION
		{
			public static string Release { get; set; } = "10";
			public static BuildVersionCodes SdkInt { get; set; } = (BuildVersionCodes)29;
		}
	}

	public static class Environment
	{
		public const string DirectoryPictures = "Pictures", DirectoryDcim = "DCIM";
		public static Java.IO.File ExternalStorageDirectory { get; set; } = new Java.IO.File(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal));
		public static Java.IO.File GetExternalStoragePublicDirectory(string type) => new Java.IO.File(System.IO.Path.Combine(ExternalStorageDirectory.Path, type));
	}
}

namespace Android.Net
{
	public enum ConnectivityType { Mobile, Wifi }

	public class NetworkInfo : Java.Lang.Object
	{
		public bool IsConnected { get; set; } = true;
		public ConnectivityType Type { get; set; } = ConnectivityType.Wifi;
	}

	public class ConnectivityManager : Java.Lang.Object { public NetworkInfo ActiveNetworkInfo { get; set; } = new NetworkInfo(); }

	public class Uri : Java.Lang.Object
	{
		readonly string text;
		Uri(string text) { this.text = text; }
		public static Uri Parse(string uriString) => new Uri(uriString);
		public override string ToString() => text;
	}
}

namespace Android.Net.Wifi
{
	public class WifiInfo : Java.Lang.Object { public int IpAddress { get; set; } = 0x0100007F; }
	public class WifiManager : Java.Lang.Object { public WifiInfo ConnectionInfo { get; set; } = new WifiInfo(); }
}

namespace Android.Text.Format
{
	public static class Formatter
	{
		public static string FormatIpAddress(int ipv4Address) => $"{ipv4Address & 255}.{ipv4Address >> 8 & 255}.{ipv4Address >> 16 & 255}.{ipv4Address >> 24 & 255}";
	}
}

namespace Android.Preferences
{
	public static class PreferenceManager
	{
		static readonly SharedPreferences preferences = new SharedPreferences();
		public static ISharedPreferences GetDefaultSharedPreferences(Context context) => preferences;

		class SharedPreferences : Java.Lang.Object, ISharedPreferences, ISharedPreferencesEditor
		{
			readonly Dictionary<string, string> values = new Dictionary<string, string>();
			public string GetString(string key, string defValue) { lock (values) return values.TryGetValue(key, out var v) ? v : defValue; }
			public ISharedPreferencesEditor Edit() => this;
			public ISharedPreferencesEditor PutString(string key, string value) { lock (values) values[key] = value; return this; }
			/// <summary>
			/// PutString already writes into the one shared dictionary, so values are visible
			/// before Apply, and Edit hands back that same object. In Android an editor's changes
			/// stay unseen until commit or apply.
			/// </summary>
			public void Apply() { }
		}
	}
}

namespace Android.Provider
{
	public static class Settings
	{
		/// <summary>
		/// This stub gives the same fixed string for every name and resolver. Android reads the
		/// named setting and returns null for one that is not set.
		/// </summary>
		public static class Secure { public static string GetString(ContentResolver resolver, string name) => "0123456789abcdef"; }
	}

	public static class UserDictionary { }
}

namespace Android.Gms.Common
{
	public static class ConnectionResult { public const int Success = 0; }

	public class GoogleApiAvailability : Java.Lang.Object
	{
		public static GoogleApiAvailability Instance { get; } = new GoogleApiAvailability();
		/// <summary>
		/// This stub always reports success. Android checks the services installed on the device.
		/// </summary>
		public int IsGooglePlayServicesAvailable(Context context) => ConnectionResult.Success;
		public bool IsUserResolvableError(int errorCode) => false;
		public string GetErrorString(int errorCode) => "error " + errorCode;
	}
}

namespace Android.Telephony
{
	public class TelephonyManager : Java.Lang.Object { }
}

namespace Android.Locations
{
	public class LocationManager : Java.Lang.Object { }
}
