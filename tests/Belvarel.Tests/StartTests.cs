/*
 * Drives the launcher activity to check where a start leads. With no saved token it opens the
 * login form, and with a saved user and token it goes to the welcome screen. With a token the
 * service no longer knows, it falls back to login. Sessions are written through
 * PhotographerManager into the settings table and removed in finally blocks, so later tests in the
 * shared collection start signed out.
 */
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Widget;
using Belvarel.DataAccess;
using Belvarel.Droid;
using Belvarel.Droid.Activities;
using MvvmCross;
using Xunit;

namespace Belvarel.Tests
{
    [Collection("App")]
    public class StartTests
    {
        [Fact]
        public async Task TheLauncherShowsLoginOnAFreshInstallAndSkipsItForASavedSession()
        {
            var settings = new SettingsDbRepository(BelvarelContext.Instance.DbConnection);
            // The first case holds only on a clean database, because a token left by an earlier
            // test would send the launcher past login.
            Assert.Null(await settings.GetSettings("PhotographerToken"));
            Application.Context.StartActivity(new Intent(Application.Context, typeof(LauncherActivity)));

            var login = await AppFixture.WaitFor<LoginActivity>();
            Assert.NotNull(login);
            foreach (var id in new[] { Resource.Id.NameInput, Resource.Id.PhoneInput, Resource.Id.PasswordInput })
                Assert.IsType<EditText>(login.FindViewById(id));
            Assert.Equal("Log in", login.FindViewById<Button>(Resource.Id.AcceptButton).Text);
            // Closing the login task clears the activity list, so the checks after the second
            // launch see only what that launch opened.
            login.FinishAffinity();

            // A saved session: the user and the photographer's token, as a login leaves them.
            PhotographerManager.SaveUserData("Ann Lee", "6912345678");
            PhotographerManager.SavePhotographerToken("t1");
            try
            {
                Application.Context.StartActivity(new Intent(Application.Context, typeof(LauncherActivity)));
                Assert.NotNull(await AppFixture.WaitFor<WelcomeActivity>());
                Assert.DoesNotContain(Application.Activities, a => a is LoginActivity || a is SplashActivity);
                Assert.Equal("t1", Mvx.Resolve<ViewState>().Photographer.Token);
            }
            finally
            {
                // Removes the three keys that the two save calls wrote, which puts settings back
                // in the fresh-install state checked at the start.
                foreach (var key in new[] { "PhotographerToken", "UserName", "UserPhone" })
                    settings.Delete(await settings.GetSettings(key));
                Application.Activities.LastOrDefault()?.FinishAffinity();
            }
        }

        [Fact]
        public async Task ASavedSessionWhoseCodeTheServiceNoLongerKnowsLeadsToLogin()
        {
            var settings = new SettingsDbRepository(BelvarelContext.Instance.DbConnection);
            PhotographerManager.SavePhotographerToken("gone1");
            try
            {
                Application.Context.StartActivity(new Intent(Application.Context, typeof(LauncherActivity)));
                Assert.NotNull(await AppFixture.WaitFor<LoginActivity>());
            }
            finally
            {
                settings.Delete(await settings.GetSettings("PhotographerToken"));
                Application.Activities.LastOrDefault()?.FinishAffinity();
            }
        }
    }
}
