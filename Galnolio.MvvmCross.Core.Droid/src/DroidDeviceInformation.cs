/*
 * Lazily gathers Android device and app details (device id, model, OS version, tablet or phone
 * form, package name and versions) and opens the app's Play Store page. Every property except
 * CurrentLanguage calls Initalize while isSet is false. So the first such read needs a current top
 * activity to be available through MvvmCross.
 */
using System;
using Android.Content;
using Android.Content.PM;
using Android.Net;
using Android.Provider;
using MvvmCross;
using MvvmCross.Platforms.Android;

namespace Galnolio.MvvmCross.Core.Droid
{
	public class DroidDeviceInformation : IDeviceInformation
	{
		private bool isSet;
		
		public DroidDeviceInformation()
		{
			isSet = false;
		}
		
		public string ID
		{
			get
			{
				if (!isSet)
				{
					this.Initalize();
				}
				return id;
			}
		}

		public string Name
		{
			get
			{
				if (!isSet)
				{
					this.Initalize();
				}
				return name;
			}
		}

		public string System
		{
			get
			{
				if (!isSet)
				{
					this.Initalize();
				}
				return system;
			}
		}

		public string SystemVersion
		{
			get
			{
				if (!isSet)
				{
					this.Initalize();
				}
				return systemVersion;
			}
		}
		
		public string BundleId
		{
			get
			{
				if (!isSet)
				{
					this.Initalize();
				}
				return bundleId;
			}
		}

		public string CurrentLanguage => Java.Util.Locale.Default.Language;

		public PlatformType Platform
		{
			get
			{
				if (!isSet)
				{
					this.Initalize();
				}
				return PlatformType.Droid;
			}
		}

		public IdiomType Idiom
		{
			get
			{
				if (!isSet)
				{
					this.Initalize();
				}
				return idiom;
			}
		}

		/// <summary>
		/// Resolved anew on each use, so it follows whichever activity is on top at that moment.
		/// </summary>
		private Context Context => Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity;
		
		private string id;
		private string name;
		private string system;
		private string systemVersion;
		private string bundleId;
		private IdiomType idiom;
		
		public string ReleaseVersion
		{
			get
			{
				if (!isSet)
				{
					this.Initalize();
				}
				return releaseVersion;
			}
		}

		public string BuildVersion
		{
			get
			{
				if (!isSet)
				{
					this.Initalize();
				}
				return buildVersion;
			}
		}
		
		private string releaseVersion;
		private string buildVersion;

		public void Initalize()
		{
			this.id = Settings.Secure.GetString(Context.ContentResolver, "android_id");
			
			this.name = global::Android.OS.Build.Model;
			this.system = "Android";
			this.systemVersion = global::Android.OS.Build.VERSION.Release;

			// Form factor comes from the app's isTablet boolean resource rather than from screen
			// measurements: true gives Pad, false gives Phone.
			if (Context.Resources.GetBoolean(Resource.Boolean.isTablet))
			{
				this.idiom = IdiomType.Pad;
			}
			else
			{
				this.idiom = IdiomType.Phone;
			}

			PackageInfo info = Context.PackageManager.GetPackageInfo(Context.PackageName, 0);
			this.releaseVersion = info.VersionName;
			// VersionCode is an integer and is stored as text, e.g. 42 becomes "42".
			this.buildVersion = info.VersionCode.ToString();
			this.bundleId = Context.PackageName;

			// Set last, so if a lookup above throws, isSet stays false and the next property read
			// tries again.
			isSet = true;
		}

		public void OpenAppInStore()
		{
			// The package name is appended to the store URL, and SetPackage aims the intent at the
			// Play Store app.
			Intent intent = new Intent(Intent.ActionView, global::Android.Net.Uri.Parse("http://play.google.com/store/apps/details?id=" + this.BundleId));
			intent.SetPackage("com.android.vending");
			Context.StartActivity(intent);
		}
	}
}
