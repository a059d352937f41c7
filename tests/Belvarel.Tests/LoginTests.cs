using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using Belvarel.DataAccess;
using Belvarel.Droid;
using Belvarel.Droid.Activities;
using Microsoft.AppCenter.Crashes;
using MvvmCross;
using Xunit;
using static Belvarel.Tests.AppFixture;

namespace Belvarel.Tests
{
    [Collection("App")]
    public class LoginTests
    {
        /// <summary>
        /// Unlike Picasso, which crops to fill the size, this stub ignores this, so a resized
        /// bitmap is stretched.
        /// </summary>
        static readonly SettingsDbRepository settings = new SettingsDbRepository(BelvarelContext.Instance.DbConnection);
        static readonly ImageDbRepository images = new ImageDbRepository(BelvarelContext.Instance.DbConnection);

        /// <summary>
        /// The stored file of a named image, e.g. "logo" gives logo.png under the image manager's
        /// folder; file contents and image rows are compared against this path.
        /// </summary>
        static string Stored(string name) => Path.Combine(Mvx.Resolve<IImageManager>().Path, name + ".png");

        /// <summary>
        /// Gives null when the key has no row, which is how a missing session is asserted.
        /// </summary>
        static async Task<string> Saved(string key) => (await settings.GetSettings(key))?.Value;

        // As on a fresh install: no session, no stored media and no modification dates.
        static async Task Reset()
        {
            // SignOut only clears the session keys; the dates are cleared too, because with
            // unchanged dates the app downloads nothing (see the date test below).
            await SignOut();
            foreach (var key in new[] { "ModificationDate", "BackgroundModificationDate", "LogoModificationDate", "PromotionModificationDate" })
                if (await settings.GetSettings(key) is DataAccess.Settings setting)
                    settings.Delete(setting);
            // Without this, GetImage could return rows left by an earlier login instead of the
            // ones this flow writes.
            foreach (var image in images.GetAllImages())
                images.Delete(image);
            // File.Delete raises no error when the file is already absent.
            foreach (var name in new[] { "background", "logo", "promotion", "product2" })
                File.Delete(Stored(name));
        }

        [Fact]
        public async Task AKnownCodeDownloadsBrandingAndProductsSavesTheSessionLoadsThePhotosThenPromotionAndTheDefaultFormat()
        {
            // A one-byte photo in the phone's Pictures folder; after login the app's ViewState
            // must list it among its images.
            var photo = Path.Combine(Directory.CreateDirectory(Path.Combine(Android.OS.Environment.ExternalStorageDirectory.Path, "Pictures")).FullName, "IMG_20250610.jpg");
            File.WriteAllBytes(photo, new byte[] { 1 });
            var state = Mvx.Resolve<ViewState>();
            try
            {
                await Reset();
                // The trailing space and upper-case code are deliberate: the expected values trim
                // the name and lower-case the token, so "STUDIO1" is saved as "studio1".
                await LogIn("Mira Holt ", "+306912345678", "STUDIO1");
                var promotion = await AppFixture.WaitFor<PromotionActivity>();
                // The bitmap's path shows which file the promotion screen displays: it must be the
                // downloaded promotion, not the served one.
                Assert.Equal(Stored("promotion"), (await Shown<ImageView>(promotion, Resource.Id.MainImage)).Bitmap?.Path);
                // Each pair is a stored name and the text the service served for it; the file must
                // hold that text and its image row must point at the stored path.
                foreach (var (name, served) in new[] { ("background", "bg"), ("logo", "logo"), ("promotion", "promo"), ("product2", "p2") })
                {
                    Assert.Equal(served, File.ReadAllText(Stored(name)));
                    Assert.Equal(Stored(name), (await images.GetImage(name)).Path);
                }
                // The three settings a successful login saves, in the form it saves them.
                Assert.Equal(new[] { "studio1", "Mira Holt", "+306912345678" }, new[] { await Saved("PhotographerToken"), await Saved("UserName"), await Saved("UserPhone") });
                Assert.Contains(state.Images, i => i.ImagePath == photo);

                // The format list appears after Continue, with the products in the order the
                // service gives them.
                promotion.FindViewById(Resource.Id.ContinueButton).PerformClick();
                var list = await Shown<ViewGroup>(await AppFixture.WaitFor<SelectDefaultFormatActivity>(), Resource.Id.recycler_view);
                Assert.True(await Until(() => list.ChildCount == 2));
                Assert.Equal(new[] { "10x15", "13x18" }, Enumerable.Range(0, 2).Select(i => list.GetChildAt(i).FindViewById<TextView>(Resource.Id.productName).Text));
                // Tapping the second row (13x18) must make product 2 the default in both ViewState
                // and BelvarelContext, as the same object.
                list.GetChildAt(1).PerformClick();
                Assert.NotNull(await AppFixture.WaitFor<MainActivity>());
                Assert.Equal(2, state.DefaultProduct.Id);
                Assert.Same(state.DefaultProduct, BelvarelContext.Instance.DefaultProduct);
            }
            finally
            {
                // Both holders are cleared so later tests in the collection start with no default
                // format.
                state.DefaultProduct = BelvarelContext.Instance.DefaultProduct = null;
                File.Delete(photo);
                await Reset();
            }
        }

        /// <summary>
        /// With studio2 the service has no promotion image, so the login skips the promotion
        /// screen; the token is saved exactly as typed.
        /// </summary>
        [Fact]
        public async Task WithoutAPromotionImageTheLoginGoesStraightToTheDefaultFormat()
        {
            try
            {
                await Reset();
                await LogIn("Eli Ness", "6912345678", "studio2");
                Assert.NotNull(await AppFixture.WaitFor<SelectDefaultFormatActivity>());
                Assert.Equal("studio2", await Saved("PhotographerToken"));
            }
            finally
            {
                await Reset();
            }
        }

        /// <summary>
        /// One row per failing check. A blank name fails. "+12345" has only 5 digits, one short of
        /// 6. "abc" is an unknown code. With valid fields but no network, the message appears in
        /// the code's error field.
        /// </summary>
        [Theory]
        [InlineData(" ", "6912345678", "studio2", true, Resource.Id.NameError, "Please enter your name and surname.")]
        [InlineData("Eli Ness", "+12345", "studio2", true, Resource.Id.PhoneToShortError, "The phone number must have at least 6 digits.")]
        [InlineData("Eli Ness", "6912345678", "abc", true, Resource.Id.PasswordIncorrectError, "The photographer's code is not valid.")]
        [InlineData("Eli Ness", "6912345678", "studio2", false, Resource.Id.PasswordIncorrectError, "No internet connection.")]
        public async Task TheLoginFormShowsTheErrorOfAFieldThatFailsItsCheckAndStays(string name, string phone, string code, bool online, int error, string text)
        {
            try
            {
                await SignOut();
                // The connectivity flag is shared by the whole collection, which is why the
                // finally block sets it back to true.
                Application.Connectivity.ActiveNetworkInfo.IsConnected = online;
                var shown = await Shown<TextView>(await LogIn(name, phone, code), error);
                Assert.True(await Until(() => shown.Visibility == ViewStates.Visible));
                Assert.Equal(text, shown.Text);
                // A failed check must leave no session behind.
                Assert.Null(await Saved("PhotographerToken"));
            }
            finally
            {
                Application.Connectivity.ActiveNetworkInfo.IsConnected = true;
                await SignOut();
            }
        }

        /// <summary>
        /// Checks that an ended subscription found at start leads back to login with the name and
        /// phone kept, and that the code must be entered again.
        /// </summary>
        [Fact]
        public async Task AnEndedSubscriptionAtStartLeadsBackToLoginWithNameAndPhoneKeptWhereNoCodeButAnActiveOneGetsIn()
        {
            try
            {
                // The session a login saved while the subscription was active; the service now answers 402.
                new PhotographerDbRepository(BelvarelContext.Instance.DbConnection).Persist(new Photographer { Id = "p2", Token = "ended1", FirstName = "Bo" });
                // Together with the persisted photographer, this makes the launcher treat the
                // session as saved and call the service with token ended1.
                PhotographerManager.SaveUserData("Bo Dahl", "6912345678");
                PhotographerManager.SavePhotographerToken("ended1");
                Application.Context.StartActivity(new Intent(Application.Context, typeof(LauncherActivity)));
                (await Shown<View>(await AppFixture.WaitFor<EndOfSubscriptionActivity>(), Resource.Id.ContinueButton)).PerformClick();
                // After the end-of-subscription screen, login is pre-filled with the saved name
                // and phone but no code.
                var login = await AppFixture.WaitFor<LoginActivity>();
                Assert.Equal("Bo Dahl", (await Shown<EditText>(login, Resource.Id.NameInput)).Text);
                Assert.Equal("6912345678", login.FindViewById<EditText>(Resource.Id.PhoneInput).Text);
                Assert.Equal("", login.FindViewById<EditText>(Resource.Id.PasswordInput).Text);

                // An unknown code, then the ended one: the code's error, and the saved session stays as it was.
                var error = login.FindViewById<TextView>(Resource.Id.PasswordIncorrectError);
                // The unknown code and the ended code must give the same error, and neither may
                // replace the saved token.
                foreach (var code in new[] { "nope1", "ended1" })
                {
                    login.FindViewById<EditText>(Resource.Id.PasswordInput).Text = code;
                    // This waits for the previous error to be hidden before tapping, so the
                    // visible check after the tap belongs to this attempt.
                    Assert.True(await Until(() => error.Visibility != ViewStates.Visible));
                    login.FindViewById(Resource.Id.AcceptButton).PerformClick();
                    Assert.True(await Until(() => error.Visibility == ViewStates.Visible));
                    Assert.Equal("The photographer's code is not valid.", error.Text);
                    Assert.Equal("ended1", await Saved("PhotographerToken"));
                }
            }
            finally
            {
                // The ViewState photographer is cleared because SignOut only removes the settings
                // and leaves it in place.
                Mvx.Resolve<ViewState>().Photographer = null;
                await SignOut();
            }
        }

        /// <summary>
        /// Checks that downloads depend only on the stored dates: the background and product images
        /// are fetched again only when the service's dates are later.
        /// </summary>
        [Fact]
        public async Task BrandingAndProductImagesAreFetchedAgainOnlyWhenTheServicesDatesAreLaterThanTheStoredOnes()
        {
            try
            {
                await Reset();
                // Called directly, without the UI; the first calls download because Reset removed
                // every stored date.
                var photographer = await PhotographerManager.GetPhotographerData("studio1");
                Assert.Equal(Stored("background"), await PhotographerManager.GetBackgroundImage(photographer));
                // This stores the background's date, so the next GetBackgroundImage compares
                // against it.
                PhotographerManager.SaveModificationDate(photographer);
                Assert.True(await PhotographerManager.GetProductsImages());

                // Unchanged dates: nothing is downloaded, even where the file is gone.
                File.Delete(Stored("background"));
                File.Delete(Stored("product2"));
                // An empty string means nothing was downloaded; the deleted file is not recreated,
                // because only the dates are compared.
                Assert.Equal("", await PhotographerManager.GetBackgroundImage(photographer));
                Assert.False(await PhotographerManager.GetProductsImages());
                Assert.False(File.Exists(Stored("product2")));

                // The service's dates are later than the stored ones: both are downloaded again.
                settings.SaveSettings("ModificationDate", "2025-05-01T00:00:00");
                settings.SaveSettings("BackgroundModificationDate", "2025-05-01T00:00:00");
                new ProductDbRepository(BelvarelContext.Instance.DbConnection).PersistProduct(new Product { Id = 2, ModificationDate = "2025-05-01T00:00:00" });
                Assert.Equal(Stored("background"), await PhotographerManager.GetBackgroundImage(photographer));
                Assert.True(await PhotographerManager.GetProductsImages());
                // The re-downloaded product file holds the served text again.
                Assert.Equal("p2", File.ReadAllText(Stored("product2")));
            }
            finally
            {
                await Reset();
            }
        }

        [Fact]
        public async Task AnUnreachableServiceGivesTheSyntheticResponseAnAlertAndATrackedErrorAndOnlyThatCodesSavedPhotographer()
        {
            // Port 0 gets a free port. Stopping the listener leaves a loopback URL that refuses
            // connections.
            var closed = new TcpListener(IPAddress.Loopback, 0);
            closed.Start();
            var url = new Uri($"http://127.0.0.1:{((IPEndPoint)closed.LocalEndpoint).Port}/api");
            closed.Stop();
            // This checks the service's answer for studio2 and makes p4 the photographer that the
            // offline repository finds under that code below.
            Assert.Equal("p4", (await PhotographerManager.GetPhotographerData("studio2")).Id);
            // The counts are taken first, so Skip checks only the alerts and errors this call
            // adds.
            int toasts = Toast.Shown.Count, errors = Crashes.TrackedErrors.Count;

            // The connection failure is turned into a response with code 400 instead of an
            // exception.
            Assert.Equal(400, (await new PhotographerWebRepository(url).GetPhotographer("studio2")).Code);
            // The alert's text begins with the error message and ends with the request URL, which
            // is the base URL plus /Photographer.
            Assert.Contains(Toast.Shown.Skip(toasts), t => t.StartsWith("Error message: ") && t.EndsWith($"URL: {url}/Photographer"));
            Assert.Contains(Crashes.TrackedErrors.Skip(errors), e => e is HttpRequestException);

            // Offline the repository answers with the photographer saved under that code, and with none for another code.
            var offline = new PhotographerRepository(BelvarelContext.Instance.DbConnection, url);
            Assert.Equal("p4", ((Photographer)(await offline.GetPhotographer("studio2")).Data).Id);
            Assert.Null((await offline.GetPhotographer("nope1")).Data);

            // An error status is the service's own answer: no alert, nothing tracked.
            toasts = Toast.Shown.Count;
            errors = Crashes.TrackedErrors.Count;
            Assert.Equal(401, (await new PhotographerWebRepository(BelvarelContext.Instance.WSUrl).GetPhotographer("nope1")).Code);
            Assert.Equal((toasts, errors), (Toast.Shown.Count, Crashes.TrackedErrors.Count));
        }
    }
}
