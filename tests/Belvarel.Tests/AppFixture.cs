using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Belvarel.Droid;
using Belvarel.Droid.Activities;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Belvarel.Tests
{
    // The app's state is static (BelvarelContext, the repositories, the database in the Personal folder, the device stand-in):
    // one PhotoService stand-in on a free loopback port, one temporary device and one Setup serve every test of the collection.
    public sealed class AppFixture : IDisposable
    {
        public AppFixture()
        {
            Root = Directory.CreateTempSubdirectory("belvarel-tests-").FullName;
            Service = PhotoService.Server.Start(Path.Combine(AppContext.BaseDirectory, "Data"), 0, false, Path.Combine(Root, "received"));
            Environment.SetEnvironmentVariable("BELVAREL_WS_URL", $"http://127.0.0.1:{Service.Port}/api");
            Environment.SetEnvironmentVariable("HOME", Root);
            Environment.GetFolderPath(Environment.SpecialFolder.Personal, Environment.SpecialFolderOption.Create);
            Android.OS.Environment.ExternalStorageDirectory = new Java.IO.File(Directory.CreateDirectory(Path.Combine(Root, "sdcard")).FullName);
            CrossPermissions.Current.Granted.UnionWith(new[] { Permission.Storage, Permission.Photos });
            Application.AssetsFolder = Path.Combine(AppContext.BaseDirectory, "Assets");
            Application.Launcher = typeof(LauncherActivity);
            new Setup(Application.Context).EnsureInitialized();
        }

        public string Root { get; }

        public PhotoService.Server Service { get; }

        // The top activity once it is a T, or null after the timeout; awaiting lets the app's continuations run on the test's context.
        public static async Task<T> WaitFor<T>(int seconds = 20) where T : Activity
        {
            for (var i = 0; i < seconds * 10 && !(Application.Activities.LastOrDefault() is T); i++)
                await Task.Delay(100);
            return Application.Activities.LastOrDefault() as T;
        }

        public void Dispose()
        {
            Service.Dispose();
            Directory.Delete(Root, true);
        }
    }

    [CollectionDefinition("App")]
    public class AppCollection : ICollectionFixture<AppFixture>
    {
    }
}
