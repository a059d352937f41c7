/*
 * Drives Main's tabs and the screens they open, as a user taps them, from a session that
 * AppFixture.SignIn saves. Photos are written to a folder under the phone's Pictures with one date
 * per file. Order items are put straight into the database, and the tests read ViewState, which
 * the app also writes. The helpers find views by walking the view tree, and Until waits out the
 * app's work on other threads. Start resets the gallery state before signing in. Clean deletes the
 * photos, every order item and the session, so the next test in the collection starts empty.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Support.V4.View;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Belvarel.DataAccess;
using Belvarel.DataAccess.Entities;
using Belvarel.DataAccess.Repositories.Order;
using Belvarel.Droid;
using Belvarel.Droid.Activities;
using MvvmCross;
using Xunit;
using static Belvarel.Tests.AppFixture;

namespace Belvarel.Tests
{
    // The jobs on Main's tabs, from a saved session (AppFixture.SignIn), tapped as a user does.
    [Collection("App")]
    public class MainTabsTests
    {
        /// <summary>
        /// These are built per test instance but use the app's single connection, so they see what
        /// the app saved.
        /// </summary>
        readonly OrderDbRepository orders = new OrderDbRepository(BelvarelContext.Instance.DbConnection);
        readonly SettingsDbRepository settings = new SettingsDbRepository(BelvarelContext.Instance.DbConnection);
        /// <summary>
        /// This is the ViewState the app updates; tests read from it and also put values back into
        /// it.
        /// </summary>
        readonly ViewState state = Mvx.Resolve<ViewState>();

        // Photos in an album of the phone, one a day from the first date on (IMG_yyyyMMdd).
        static List<string> Photos(string album, DateTime first, int count)
        {
            // CreateDirectory also returns a folder that already exists, so tests can reuse an
            // album name.
            var folder = Directory.CreateDirectory(Path.Combine(Android.OS.Environment.ExternalStorageDirectory.Path, "Pictures", album)).FullName;
            return Enumerable.Range(0, count).Select(i =>
            {
                // Day i is in the name and the write time, e.g. the second file is dated one day
                // after the first.
                var path = Path.Combine(folder, $"IMG_{first.AddDays(i):yyyyMMdd}.png");
                File.WriteAllBytes(path, new byte[] { 1 });
                File.SetLastWriteTime(path, first.AddDays(i));
                return path;
            }).ToList();
        }

        /// <summary>
        /// This gives a depth-first pre-order walk: the view itself, then each child's subtree in
        /// child order.
        /// </summary>
        static IEnumerable<View> All(View view) =>
            new[] { view }.Concat(view is ViewGroup g ? Enumerable.Range(0, g.ChildCount).SelectMany(i => All(g.GetChildAt(i))) : new View[0]);

        /// <summary>
        /// These are the file paths of every ImageView bitmap under the view, in tree order; empty
        /// image views are skipped.
        /// </summary>
        static List<string> Images(View list) => All(list).OfType<ImageView>().Select(i => i.Bitmap?.Path).Where(p => p != null).ToList();

        /// <summary>
        /// These are the texts of the views with id title, top to bottom, which gives the month
        /// headers of a gallery or the names in the folder list.
        /// </summary>
        static List<string> Titles(View gallery) => All(gallery).OfType<TextView>().Where(t => t.Id == Resource.Id.title).Select(t => t.Text).ToList();

        // The row (or grid cell) of a list that shows the photo.
        static ViewGroup Row(View list, string photo) => All(list).OfType<ImageView>().First(i => i.Bitmap?.Path == photo).Parent;

        // Scrolls the list down until the condition holds; again, as a user does, if a batch was still loading.
        static async Task<bool> ScrollToEnd(Activity activity, RecyclerView list, Func<bool> done)
        {
            // It scrolls at most five times, 100 pixels each. Each try waits up to 2 seconds for
            // the condition and for the spinner to be gone; a timeout just leads to the next
            // scroll.
            for (var i = 0; i < 5 && !done(); i++)
            {
                list.ScrollBy(0, 100);
                await Until(() => done() && activity.FindViewById(Resource.Id.progress_circular).Visibility == ViewStates.Gone, 2);
            }
            return done();
        }

        static string Text(View view, int id) => view.FindViewById<TextView>(id).Text;

        static void Tap(View view, int id) => view.FindViewById(id).PerformClick();

        /// <summary>
        /// The activity overloads search the whole window from its decor view.
        /// </summary>
        static string Text(Activity activity, int id) => Text(activity.Window.DecorView, id);

        static void Tap(Activity activity, int id) => Tap(activity.Window.DecorView, id);

        // Main as in a new process: no photos or paging kept from an earlier session's gallery.
        async Task<MainActivity> Start()
        {
            // Without clearing these, the gallery would reuse photos and paging from an earlier
            // test and miss the photos this test just wrote.
            state.Images = null;
            state.ImageGroups = null;
            LocalImageRepository.AllImagesInitialized = false;
            return await SignIn();
        }

        /// <summary>
        /// The full path serves as both the local image id and the image path; FileName is only the
        /// name.
        /// </summary>
        Task Put(string photo, int product, int count) =>
            orders.AddOrderItem(new OrderItem { ProductId = product, Count = count, FileName = Path.GetFileName(photo), LocalImageId = photo, ImagePath = photo });

        async Task Clean(IEnumerable<string> photos)
        {
            // Clean deletes the photos first, then every order item, so no basket carries over to
            // the next test.
            photos.ToList().ForEach(File.Delete);
            foreach (var order in await orders.GetOrderList())
                await orders.RemoveOrderItem(order);
            await SignOut();
        }

        [Fact]
        public async Task MainShowsItsTabsAndLeavingSettingsWithUnsavedChangesAsksAndObeysTheAnswer()
        {
            try
            {
                var main = await SignIn();
                var content = main.FindViewById<ViewGroup>(Resource.Id.main_content);
                // Each tab is paired with a view that only its content shows.
                foreach (var (tab, shown) in new[] { (Resource.Id.main_tab_order, Resource.Id.SumaryPrice), (Resource.Id.main_tab_promotion, Resource.Id.NoPromotionLabel),
                    (Resource.Id.main_tab_settings, Resource.Id.SaveButton), (Resource.Id.main_tab_homepage, Resource.Id.pagerMainActivity) })
                {
                    Tap(main, tab);
                    Assert.NotNull(content.FindViewById(shown));
                }
                // The homepage shown again builds its own pages: its tab strip marks Pictures as the open one.
                Assert.Equal(new[] { ViewStates.Visible, ViewStates.Invisible }, All(content).Where(v => v.Id == Resource.Id.activeTabIndicator).Select(v => v.Visibility));
                Tap(main, Resource.Id.main_tab_settings);
                // Typing in the name field is an unsaved change, so leaving Settings must now ask
                // for confirmation.
                main.FindViewById<EditText>(Resource.Id.name).Text = "Ann Leeds";
                Tap(main, Resource.Id.main_tab_order);
                Assert.Equal(ViewStates.Visible, main.FindViewById(Resource.Id.main_confirmation).Visibility);
                Assert.Equal("Leave without saving your changes?", Text(main, Resource.Id.ConfirmationTextLabel));

                // No: Settings keeps what was typed; Yes: the tab changes, and Settings shows the saved values again.
                Tap(main, Resource.Id.NoButton);
                Assert.Equal("Ann Leeds", Text(content, Resource.Id.name));
                Tap(main, Resource.Id.main_tab_order);
                Tap(main, Resource.Id.YesButton);
                Assert.NotNull(content.FindViewById(Resource.Id.SumaryPrice));
                Tap(main, Resource.Id.main_tab_settings);
                Assert.Equal("Ann Lee", Text(content, Resource.Id.name));
                Tap(main, Resource.Id.main_tab_order);
                // After Yes nothing is unsaved, so leaving Settings again shows no confirmation.
                Assert.Equal(ViewStates.Gone, main.FindViewById(Resource.Id.main_confirmation).Visibility);
            }
            finally
            {
                await SignOut();
            }
        }

        [Fact]
        public async Task AllPhotosComeByMonthTheNextBatchAtTheListsEndAndTheCheckboxPutsAPhotoInTheOrder()
        {
            // 31 July and all of August 2024; the newest 30 of the phone's photos come first.
            var photos = Photos("Summer", new DateTime(2024, 7, 31), 32);
            // An album opened before does not limit the tab.
            state.SelectedAlbum = new LocalAlbum { Id = "elsewhere" };
            try
            {
                var main = await Start();
                var gallery = await Shown<RecyclerView>(main, Resource.Id.gallery);
                // The first batch is in once the spinner is gone; then the list is scrolled to its end.
                Assert.True(await Until(() => Images(gallery).Count == 30 && main.FindViewById(Resource.Id.progress_circular).Visibility == ViewStates.Gone));
                Assert.DoesNotContain(photos[0], Images(gallery));
                Assert.True(await ScrollToEnd(main, gallery, () => Images(gallery).Contains(photos[0])));
                // The header that follows August is the previous month, July, where photos[0]
                // belongs.
                Assert.Equal(new[] { "August 2024", "July 2024" }, Titles(gallery).SkipWhile(t => t != "August 2024").Take(2));

                var box = Row(gallery, photos[0]).FindViewById<CheckBox>(Resource.Id.checkbox);
                box.PerformClick();
                Assert.True(box.Checked);
                // A single tap orders one print of the default format.
                Assert.Equal((state.DefaultProduct.Id, 1), orders.GetOrdersForImage(photos[0]).Select(o => (o.ProductId, o.Count)).Single());
                // Inserting the stored item again fails in the connection; the database lock is released, so the next tap still goes through.
                var item = orders.GetOrdersForImage(photos[0]).Single();
                Assert.ThrowsAny<Exception>(() => orders.Insert(item));
                Assert.ThrowsAny<Exception>(() => orders.Insert(new List<OrderItem> { item }));
                // Task.Run with Wait(5000) turns a tap that blocks into a failed assertion instead
                // of a hung test.
                Assert.True(Task.Run(box.PerformClick).Wait(5000));
                Assert.False(box.Checked);
                Assert.Empty(orders.GetOrdersForImage(photos[0]));
                // Pictures shown again from another tab has a new gallery, which shows the photos already grouped.
                Tap(main, Resource.Id.main_tab_order);
                Tap(main, Resource.Id.main_tab_homepage);
                // The new gallery is looked up again, because the view found earlier belonged to
                // the replaced page.
                Assert.True(await Until(() => Images(main.FindViewById(Resource.Id.gallery)).Contains(photos[0])));
            }
            finally
            {
                await Clean(photos);
            }
        }

        [Fact]
        public async Task FoldersListTheAlbumsAndAnAlbumOpensItsPhotosByMonthInBatches()
        {
            var photos = Photos("Summer", new DateTime(2024, 7, 31), 32);
            try
            {
                var main = await Start();
                // Once all photos are in (the two galleries share the app's photo state), the Folders page.
                Assert.True(await Until(() => Images(main.FindViewById(Resource.Id.gallery)).Count == 30));
                // Page 1 of Main's pager is Folders.
                main.FindViewById<ViewPager>(Resource.Id.pagerMainActivity).CurrentItem = 1;
                var folders = await Shown<RecyclerView>(main, Resource.Id.foldersList);
                Assert.True(await Until(() => Titles(folders).Contains("Summer")));
                // The row is found by the index of its title, which works because each folder row
                // has one title and the rows are in list order.
                var row = folders.GetChildAt(Titles(folders).IndexOf("Summer"));
                Assert.Equal("32", Text(row, Resource.Id.count));
                row.PerformClick();

                var album = await AppFixture.WaitFor<PhotoGalleryActivity>();
                var gallery = await Shown<RecyclerView>(album, Resource.Id.gallery);
                Assert.True(await Until(() => Images(gallery).Count == 30 && album.FindViewById(Resource.Id.progress_circular).Visibility == ViewStates.Gone));
                // The newest 30 photos are all in August, so the first batch has a single header.
                Assert.Equal(new[] { "August 2024" }, Titles(gallery));
                // Scrolling brings in the last two photos, and with them the July header.
                Assert.True(await ScrollToEnd(album, gallery, () => Images(gallery).Count == 32));
                Assert.Equal(new[] { "August 2024", "July 2024" }, Titles(gallery));
            }
            finally
            {
                await Clean(photos);
            }
        }

        // Opens the selected picture screen from the photo's square on the all photos tab; returns the photo's page.
        static async Task<View> Open(MainActivity main, string photo)
        {
            var gallery = await Shown<RecyclerView>(main, Resource.Id.gallery);
            // The screen takes its photos from the gallery's groups in the app's state.
            Assert.True(await Until(() => Images(gallery).Contains(photo) && Mvx.Resolve<ViewState>().ImageGroups?.Any(g => g.ClearItems.Any(i => i.Id == photo)) == true));
            Row(gallery, photo).FindViewById(Resource.Id.imageView).PerformClick();
            var pages = await Shown<RecyclerView>(await AppFixture.WaitFor<SelectedPictureActivity>(), Resource.Id.recycler_view);
            Assert.True(await Until(() => Images(pages).Contains(photo)));
            // This returns the photo's page, whose parent is the list of all pages.
            return Row(pages, photo);
        }

        [Fact]
        public async Task SelectedPictureShowsThePhotosOneByOneWithPlusAndMinusUpTo999AndNoProductsWithoutAFormat()
        {
            // These photos are from yesterday, so they are among the newest and appear in the
            // first batch.
            var photos = Photos("Pick", DateTime.Now.AddDays(-1), 2);
            try
            {
                var main = await Start();
                // This stores an order of product 3 before opening, to show that the page counts
                // only the default format.
                await Put(photos[0], 3, 1);
                var page = await Open(main, photos[0]);
                var pages = (ViewGroup)page.Parent;
                // There is one page for each photo the gallery shows.
                Assert.Equal(Images(main.FindViewById(Resource.Id.gallery)).Count, pages.ChildCount);
                Assert.Equal(state.DefaultProduct.Name, Text(page, Resource.Id.productName));
                Tap(page, Resource.Id.PlusButton);
                // The first plus gives 1 print at 0.50 €.
                Assert.Equal(new[] { "1", "0.50 €" }, new[] { Text(page, Resource.Id.Count), Text(page, Resource.Id.SumaryPrice) });
                // The photo's order of the other format stays in the photos the gallery shares.
                Assert.Equal(new[] { 1, 3 }, state.ImageGroups.SelectMany(g => g.ClearItems).First(i => i.Id == photos[0]).Orders.Select(o => o.ProductId).OrderBy(x => x));
                // 1000 taps would reach 1000, but the count stops at 999; the minus below leaves
                // 998 in the database.
                for (var i = 0; i < 1000; i++)
                    Tap(page, Resource.Id.PlusButton);
                Assert.Equal("999", Text(page, Resource.Id.Count));
                Tap(page, Resource.Id.MinusButton);
                Assert.Equal(998, orders.GetOrdersForImage(photos[0], state.DefaultProduct.Id).Single().Count);

                // With no default format known, plus tells so.
                var format = state.DefaultProduct;
                state.DefaultProduct = null;
                // Product 99 matches no product here, so no default format can be restored from
                // the settings.
                settings.SaveSettings("DefaultProduct", "99");
                try
                {
                    // The open picture screen is closed so that Open builds a new one with the
                    // cleared default.
                    Application.Activities.Last().Finish();
                    Tap(await Open(main, photos[0]), Resource.Id.PlusButton);
                    Assert.Equal("No print format is available.", Toast.Shown.Last());
                }
                finally
                {
                    // The default is put back before Clean, because the following tests use
                    // state.DefaultProduct.
                    state.DefaultProduct = format;
                    settings.Delete(await settings.GetSettings("DefaultProduct"));
                }
            }
            finally
            {
                await Clean(photos);
            }
        }

        [Fact]
        public async Task MoreFormatsListsEveryProductWithItsCountAndTheCarouselOpensOnTheChosenOne()
        {
            var photos = Photos("Pick", DateTime.Now.AddDays(-1), 1);
            try
            {
                var main = await Start();
                // Three prints of product 3 are ordered before the screen opens.
                await Put(photos[0], 3, 3);
                await Open(main, photos[0]);
                Tap(Application.Activities.Last(), Resource.Id.more_formats_button);
                var list = await Shown<RecyclerView>(await AppFixture.WaitFor<MoreFormatsListActivity>(), Resource.Id.recycler_view);
                Assert.True(await Until(() => list.ChildCount == 2));
                // Each product row is read as "name count": 0 prints of the default 10x15 and the
                // 3 of 20x30.
                Assert.Equal(new[] { "10x15 0", "20x30 3" }, All(list).Where(v => v.Id == Resource.Id.productName).Select(v => Text(v.Parent, Resource.Id.productName) + " " + Text(v.Parent, Resource.Id.Count)));
                Tap(list.GetChildAt(1), Resource.Id.PlusButton);
                // Plus on the 20x30 row saves 3 + 1 = 4 prints.
                Assert.True(await Until(() => orders.GetOrdersForImage(photos[0], 3).Single().Count == 4));

                Tap(list.GetChildAt(1), Resource.Id.productName);
                var carousel = await AppFixture.WaitFor<MoreFormatsCarouselActivity>();
                // The carousel opens on the chosen product, and its page shows the count saved
                // from the list.
                Assert.True(await Until(() => carousel.FindViewById<TextView>(Resource.Id.header_title)?.Text == "20x30"));
                Assert.Equal("4", Text(carousel.FindViewById<ViewGroup>(Resource.Id.recycler_view).GetChildAt(1), Resource.Id.Count));
            }
            finally
            {
                await Clean(photos);
            }
        }

        [Fact]
        public async Task OrderShowsTheBasketWithCountsAndCostRemovesAfterAskingAndDropsItemsWhoseProductOrPhotoIsGone()
        {
            // This uses the phone's Basket album with three photos.
            var photos = Photos("Basket", new DateTime(2024, 3, 1), 3);
            try
            {
                var main = await SignIn();
                // photos[2] is deleted before it is ordered, and product 99 does not exist, so the
                // basket must drop those two items and keep the other two.
                File.Delete(photos[2]);
                foreach (var (photo, product, count) in new[] { (photos[0], 1, 2), (photos[1], 3, 1), (photos[2], 1, 1), (photos[0], 99, 1) })
                    await Put(photo, product, count);
                Tap(main, Resource.Id.main_tab_order);
                var list = main.FindViewById<RecyclerView>(Resource.Id.recycler_view);
                Assert.True(await Until(() => list.ChildCount == 2));
                // The dropped items are gone from the database as well, not only hidden from the
                // list.
                Assert.Equal(new[] { (photos[0], 1), (photos[1], 3) }, (await orders.GetOrderList()).Select(o => (o.ImagePath, o.ProductId)).OrderBy(x => x));
                // The total is 2 × 0.50 for 10x15 plus 2.50 for one 20x30, which makes 3.50 EUR.
                Assert.Equal("3.50 EUR", Text(main, Resource.Id.SumaryPrice));
                var first = Row(list, photos[0]);
                Assert.Equal(new[] { "10x15", "2", "1.00 EUR" }, new[] { Text(first, Resource.Id.productName), Text(first, Resource.Id.Count), Text(first, Resource.Id.cost) });
                Tap(first, Resource.Id.PlusButton);
                // One more 10x15 print adds 0.50: 4.00 EUR.
                Assert.Equal("4.00 EUR", Text(main, Resource.Id.SumaryPrice));

                // A count changed on the carousel shows when the tab comes back.
                Tap(first, Resource.Id.image);
                var carousel = await Shown<RecyclerView>(await AppFixture.WaitFor<MoreFormatsCarouselActivity>(), Resource.Id.recycler_view);
                Assert.True(await Until(() => carousel.ChildCount == 2));
                // Minus on the carousel's first page brings 10x15 back to 2, so the total returns
                // to 3.50.
                Tap(carousel.GetChildAt(0), Resource.Id.MinusButton);
                Application.Activities.Last().Finish();
                Assert.True(await Until(() => Text(main, Resource.Id.SumaryPrice) == "3.50 EUR"));

                // removeButton enters selection mode; photos[1] is then checked for removal.
                Tap(main, Resource.Id.removeButton);
                Row(list, photos[1]).FindViewById<CheckBox>(Resource.Id.checkbox).PerformClick();
                // Each step is a button (0 means none), an answer, and the rows left. No keeps 2
                // rows. Yes removes the selected row, leaving 1. Remove all only asks, so 1 is
                // still left. The final Yes empties the basket.
                foreach (var (button, answer, left) in new[] { (Resource.Id.remove_selected_button, Resource.Id.NoButton, 2), (Resource.Id.remove_selected_button, Resource.Id.YesButton, 1), (Resource.Id.removeButton, Resource.Id.remove_all_button, 1), (0, Resource.Id.YesButton, 0) })
                {
                    if (button != 0)
                        Tap(main, button);
                    Tap(main, answer);
                    Assert.True(await Until(() => list.ChildCount == left && orders.GetOrderList().Result.Count == left));
                }
                Assert.True(await Until(() => Text(main, Resource.Id.SumaryPrice) == "0.00 EUR"));
            }
            finally
            {
                await Clean(photos);
            }
        }

        [Theory]
        [InlineData("", "6912345678", "Please enter your name and surname.", "")]
        [InlineData("Ann", "+12345", "", "The phone number must have at least 6 digits.")]
        [InlineData("Ann Berg", "+306912345678", "", "")]
        public async Task SettingsChecksNameAndPhoneAndSavesThemWithTheGsmChoice(string name, string phone, string nameError, string phoneError)
        {
            try
            {
                var main = await SignIn();
                Tap(main, Resource.Id.main_tab_settings);
                main.FindViewById<EditText>(Resource.Id.name).Text = name;
                main.FindViewById<EditText>(Resource.Id.phone_number).Text = phone;
                // The click switches off the GSM choice, which is saved as "False"; the finally
                // block turns it back on in ViewState.
                main.FindViewById<CheckBox>(Resource.Id.GSMUsing).PerformClick();
                Tap(main, Resource.Id.SaveButton);
                Assert.Equal(new[] { nameError, phoneError }, new[] { Text(main, Resource.Id.NameError), Text(main, Resource.Id.PhoneToShortError) });
                var saved = nameError + phoneError == "";
                // A failed check keeps SignIn's name and phone and saves no GsmTransfer row.
                Assert.Equal(saved ? new[] { name, phone, "False" } : new[] { "Ann Lee", "6912345678", null },
                    new[] { "UserName", "UserPhone", "GsmTransfer" }.Select(k => settings.GetSettings(k).Result?.Value));

                Tap(main, Resource.Id.privacy_policy_button);
                // The privacy policy link opens the HTML file named here.
                Assert.EndsWith("privacy_policy-el.html", (await Shown<WebView>(await AppFixture.WaitFor<PrivatePolicyActivity>(), Resource.Id.PrivatePolicyWebView)).Url);
            }
            finally
            {
                state.GsmTransferEnabled = true;
                state.SomethingChanged = false;
                await SignOut();
            }
        }

        [Fact]
        public async Task PromotionShowsThePhotographersCurrentPromotionOrNoPromotion()
        {
            var promotion = Path.Combine(Mvx.Resolve<IImageManager>().Path, "promotion.png");
            try
            {
                // SignIn's session token "t1" has no promotion on the service.
                var main = await SignIn();
                Tap(main, Resource.Id.main_tab_promotion);
                var label = main.FindViewById<TextView>(Resource.Id.NoPromotionLabel);
                Assert.True(await Until(() => label.Visibility == ViewStates.Visible));
                Assert.Equal("There is no promotion at the moment.", label.Text);

                // The session's photographer now has a promotion on the service.
                PhotographerManager.SavePhotographerToken("studio1");
                // Going to another tab and back makes the Promotion tab load again with the new
                // token.
                Tap(main, Resource.Id.main_tab_order);
                Tap(main, Resource.Id.main_tab_promotion);
                var image = main.FindViewById<ImageView>(Resource.Id.image);
                Assert.True(await Until(() => image.Bitmap?.Path == promotion));
                Assert.Equal(ViewStates.Gone, main.FindViewById(Resource.Id.NoPromotionLabel).Visibility);
            }
            finally
            {
                // The downloaded file, the ViewState image and its date are all removed, so later
                // promotion checks start with none.
                File.Delete(promotion);
                state.PromotionImage = null;
                settings.Delete(await settings.GetSettings("PromotionModificationDate"));
                await SignOut();
            }
        }
    }
}
