using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using Belvarel.DataAccess;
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

        // A saved session as a login leaves it, started from the launcher: Welcome, the format choice when no default is known, Main.
        public static async Task<MainActivity> SignIn()
        {
            PhotographerManager.SaveUserData("Ann Lee", "6912345678");
            PhotographerManager.SavePhotographerToken("t1");
            Application.Context.StartActivity(new Intent(Application.Context, typeof(LauncherActivity)));
            (await Shown<View>(await WaitFor<WelcomeActivity>(), Resource.Id.ContinueButton)).PerformClick();
            Assert.True(await Until(() => Application.Activities.LastOrDefault() is SelectDefaultFormatActivity || Application.Activities.LastOrDefault() is MainActivity));
            if (Application.Activities.Last() is SelectDefaultFormatActivity select)
            {
                var list = await Shown<ViewGroup>(select, Resource.Id.recycler_view);
                Assert.True(await Until(() => list.ChildCount > 0));
                list.GetChildAt(0).PerformClick();
            }
            var main = await WaitFor<MainActivity>();
            await Shown<View>(main, Resource.Id.main_tab_order);
            return main;
        }

        // The login form as a user fills it in from the launcher, then Log in tapped.
        public static async Task<LoginActivity> LogIn(string name, string phone, string code)
        {
            Application.Context.StartActivity(new Intent(Application.Context, typeof(LauncherActivity)));
            var login = await WaitFor<LoginActivity>();
            (await Shown<EditText>(login, Resource.Id.NameInput)).Text = name;
            login.FindViewById<EditText>(Resource.Id.PhoneInput).Text = phone;
            login.FindViewById<EditText>(Resource.Id.PasswordInput).Text = code;
            login.FindViewById(Resource.Id.AcceptButton).PerformClick();
            return login;
        }

        public static async Task SignOut()
        {
            var settings = new SettingsDbRepository(BelvarelContext.Instance.DbConnection);
            foreach (var key in new[] { "PhotographerToken", "UserName", "UserPhone", "GsmTransfer" })
                if (await settings.GetSettings(key) is DataAccess.Settings setting)
                    settings.Delete(setting);
            Application.Activities.LastOrDefault()?.FinishAffinity();
        }

        // The app works on other threads and rebuilds its lists: the condition must hold on three checks in a row.
        public static async Task<bool> Until(Func<bool> condition, int seconds = 20)
        {
            for (int i = 0, held = 0; i < seconds * 10; i++)
            {
                if ((held = condition() ? held + 1 : 0) == 3)
                    return true;
                await Task.Delay(100);
            }
            return false;
        }

        // A view of an activity once its layout is set: the app may start an activity from another thread.
        public static async Task<T> Shown<T>(Activity activity, int id) where T : View
        {
            Assert.True(await Until(() => activity.FindViewById<T>(id) != null));
            return activity.FindViewById<T>(id);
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
