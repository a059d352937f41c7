/*
 * Covers what follows a restored session, a login and a change of device language. The first test
 * walks from launcher through welcome and the format choice to main, then shows that a known
 * default product skips the choice. The second adds a photographer to the service's data file,
 * logs in, and checks the push registration and the promotion that a notification opens. The third
 * restarts the app under German and English locales. Shared files, notifications and sessions are
 * restored in finally blocks.
 */
using System;
using System.Collections.Generic;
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
using Belvarel.Droid.Utils;
using Firebase.Messaging;
using Galnolio.MvvmCross.TranslatePlugin;
using MvvmCross;
using WindowsAzure.Messaging;
using Xunit;
using static Belvarel.Tests.AppFixture;

namespace Belvarel.Tests
{
    [Collection("App")]
    public class WelcomePushLanguageTests
    {
        [Fact]
        public async Task WelcomeGreetsTheRestoredUserThenGoesToTheFormatChoiceOrStraightToMainOnceADefaultIsKnown()
        {
            try
            {
                // As after a fresh start: no default product yet.
                Mvx.Resolve<ViewState>().DefaultProduct = null;
                PhotographerManager.SaveUserData("Ann Lee", "6912345678");
                PhotographerManager.SavePhotographerToken("t1");
                Application.Context.StartActivity(new Intent(Application.Context, typeof(LauncherActivity)));
                var welcome = await AppFixture.WaitFor<WelcomeActivity>();
                Assert.Equal("Welcome back", (await Shown<TextView>(welcome, Resource.Id.TitleLabel)).Text);
                Assert.Equal("Ann Lee", welcome.FindViewById<TextView>(Resource.Id.Name).Text);
                welcome.FindViewById(Resource.Id.ContinueButton).PerformClick();
                var list = await Shown<ViewGroup>(await AppFixture.WaitFor<SelectDefaultFormatActivity>(), Resource.Id.recycler_view);
                Assert.True(await Until(() => list.ChildCount > 0));
                // Picking the first format stores it as the default, and the second launch relies
                // on that to go straight to main.
                list.GetChildAt(0).PerformClick();
                Assert.NotNull(await AppFixture.WaitFor<MainActivity>());
                Assert.Equal(1, Mvx.Resolve<ViewState>().DefaultProduct.Id);
                Application.Activities.Last().FinishAffinity();

                Application.Context.StartActivity(new Intent(Application.Context, typeof(LauncherActivity)));
                (await Shown<View>(await AppFixture.WaitFor<WelcomeActivity>(), Resource.Id.ContinueButton)).PerformClick();
                Assert.NotNull(await AppFixture.WaitFor<MainActivity>());
                // Checked against the whole activity list: the format choice screen was never
                // opened on the second start.
                Assert.DoesNotContain(Application.Activities, a => a is SelectDefaultFormatActivity);
            }
            finally
            {
                await SignOut();
            }
        }

        [Fact]
        public async Task AfterLoginTheDeviceRegistersUnderTheLowerCasedTokenAndAPushOpensPromotion()
        {
            // The login form wants a code of 4 characters at least: the service gets one more for this test.
            var photographers = Path.Combine(AppContext.BaseDirectory, "Data", "photographers.json");
            var original = File.ReadAllText(photographers);
            // Drops the closing bracket of the JSON array and appends one more photographer
            // object, so the file stays a valid array.
            File.WriteAllText(photographers, original.TrimEnd().TrimEnd(']') + ",{\"Token\":\"code1\",\"Id\":\"p1\",\"FirstName\":\"Ann\",\"LastName\":\"Lee\",\"CreateDate\":\"2025-01-01T00:00:00\",\"ModificationDate\":\"2025-01-02T00:00:00\"}]");
            try
            {
                // The code is typed in upper case, while the registration check below expects the
                // lower-cased form as the only tag.
                await LogIn("Ann Lee", "6912345678", "CODE1");
                Assert.NotNull(await AppFixture.WaitFor<SelectDefaultFormatActivity>());
                // Polls under a lock on the registration list until a registration appears with
                // the device handle and the single tag code1.
                Assert.True(await Until(() => { lock (NotificationHub.Registrations) return NotificationHub.Registrations.Any(r => r.Handle == "device-token" && r.Tags.SequenceEqual(new[] { "code1" })); }));

                // Feeds a push message straight into the Firebase handler, which posts the
                // notification read back below.
                new FirebaseMessageHandlerService().OnMessageReceived(new RemoteMessage(new Dictionary<string, string> { ["message"] = "Autumn sale" }));
                var notification = Application.Notifications.Notifications[0];
                Assert.Equal("Autumn sale", notification.Text);
                // Sending the notification's content intent opens the promotion screen the way a
                // tap would.
                notification.ContentIntent.Send();
                // Opened by a push, Continue closes the promotion and returns to the screen below.
                (await Shown<View>(await AppFixture.WaitFor<PromotionActivity>(), Resource.Id.ContinueButton)).PerformClick();
                Assert.IsType<SelectDefaultFormatActivity>(Application.Activities.Last());
            }
            finally
            {
                // Restores the service data so the extra photographer does not carry over into
                // other tests.
                File.WriteAllText(photographers, original);
                Application.Notifications.Notifications.Clear();
                await SignOut();
            }
        }

        [Fact]
        public async Task TextsFollowTheDeviceLanguageAndAreEnglishWhenItHasNoFile()
        {
            var photo = Path.Combine(Directory.CreateDirectory(Path.Combine(Android.OS.Environment.ExternalStorageDirectory.Path, "DCIM", "Camera")).FullName, "IMG_20240704.jpg");
            File.WriteAllBytes(photo, new byte[] { 1 });
            // The photo's write time decides which month group it lands in, and the test checks
            // that group below by its title.
            File.SetLastWriteTime(photo, new DateTime(2024, 7, 4));
            try
            {
                // A German device starts the app: there is no German file, so the screens are English.
                Java.Util.Locale.Default = new Java.Util.Locale("de");
                // Sets a new Application context before the next start under the locale just
                // chosen.
                Application.Context = new Application();
                // Resetting the flag makes the local images be read again, so the photo written
                // above gets grouped.
                LocalImageRepository.AllImagesInitialized = false;
                var main = await SignIn();
                // With no German file the plugin settles on English, and the tab text confirms the
                // screens use it.
                Assert.Equal(Language.en, Mvx.Resolve<ITranslatePlugin>().CurrentLanguage);
                Assert.Equal("Settings", main.FindViewById<Button>(Resource.Id.main_tab_settings).Text);
                Assert.True(await Until(() => Mvx.Resolve<ViewState>().ImageGroups?.Any(g => g.Title == "July 2024") == true));
                await SignOut();

                // An English device gets its own file.
                Java.Util.Locale.Default = new Java.Util.Locale("en");
                Application.Context = new Application();
                main = await SignIn();
                Assert.Equal(Language.en, Mvx.Resolve<ITranslatePlugin>().CurrentLanguage);
                Assert.Equal("Settings", main.FindViewById<Button>(Resource.Id.main_tab_settings).Text);
            }
            finally
            {
                // Puts the locale back to English for later tests in the collection.
                Java.Util.Locale.Default = new Java.Util.Locale("en");
                File.Delete(photo);
                await SignOut();
            }
        }
    }
}
