/*
 * Registers the Android implementations of the core services with the MvvmCross container. Pass
 * false to skip the toast and dialog notificator, which leaves INotificator for the caller to
 * register.
 */
using MvvmCross;
using SQLite.Net.Interop;
using SQLite.Net.Platform.XamarinAndroid;

namespace Galnolio.MvvmCross.Core.Droid
{
	public static class DroidInitializer
	{
		public static void RegisterTypes(bool withNotificator = true)
		{
			if (withNotificator)
			{
				Mvx.RegisterSingleton<INotificator>(new DroidNotificator());
			}

			Mvx.RegisterSingleton<ITimer>(new DroidTimer());
			Mvx.RegisterSingleton<IDeviceInformation>(new DroidDeviceInformation());
			Mvx.RegisterSingleton<IPathHelper>(new DroidPathHelper());
			Mvx.RegisterType<ISQLitePlatform, SQLitePlatformAndroidN>();
			Mvx.RegisterType<ISQLitePlatform, SQLitePlatformAndroidN>();
			Mvx.RegisterType<ICultureService, DroidCultureService>();
		}
	}
}
