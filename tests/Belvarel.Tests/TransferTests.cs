/*
 * Exercises sending the basket. Photos are written to the camera folder and added to the order
 * repository. The order is sent from the order tab or resent from settings, and the test reads
 * what the receiving side stored on disk under the fixture root. Each received order is a
 * directory holding order.json plus photo files, so comparing directory lists taken before and
 * after a send isolates the new order. Other tests cover the Wi-Fi route to a local PC when GSM is
 * off and the retry of missing photos.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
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
    [Collection("App")]
    public class TransferTests
    {
        readonly AppFixture app;
        /// <summary>
        /// Uses the app's own database connection and service URL, so the items added here are the
        /// ones the order screen shows.
        /// </summary>
        readonly OrderRepository orders = new OrderRepository(BelvarelContext.Instance.DbConnection, BelvarelContext.Instance.WSUrl);

        public TransferTests(AppFixture app)
        {
            this.app = app;
        }

        // Photos on the phone's storage, put in the basket as the gallery puts them (product 1).
        async Task<List<string>> Basket(params string[] names)
        {
            var folder = Directory.CreateDirectory(Path.Combine(Android.OS.Environment.ExternalStorageDirectory.Path, "DCIM", "Camera")).FullName;
            foreach (var name in names)
            {
                // Each file's content includes its name, so the byte comparison on the receiving
                // side can tell the photos apart.
                File.WriteAllBytes(Path.Combine(folder, name), System.Text.Encoding.UTF8.GetBytes("photo " + name));
                await orders.AddOrderItem(new OrderItem { ProductId = 1, Count = 2, FileName = name, LocalImageId = name, ImagePath = Path.Combine(folder, name) });
            }
            // The returned paths keep the order of the names, and AssertHolds compares them
            // against sorted received names, so callers pass names already in ascending order.
            return names.Select(n => Path.Combine(folder, n)).ToList();
        }

        // Taps Send on the order tab (once the basket has loaded) and returns the transfer screen's message when it is done.
        static async Task<string> SendFromOrderTab(MainActivity main)
        {
            main.FindViewById(Resource.Id.main_tab_order).PerformClick();
            // Send is tapped only once the list shows rows, so it acts on the loaded basket.
            Assert.True(await Until(() => main.FindViewById<ViewGroup>(Resource.Id.recycler_view)?.ChildCount > 0));
            main.FindViewById(Resource.Id.send_order_button).PerformClick();
            return await Result(await AppFixture.WaitFor<TransferMethodActivity>());
        }

        static async Task<string> Result(TransferMethodActivity transfer)
        {
            var message = await Shown<TextView>(transfer, Resource.Id.ConfirmationTextLabel);
            // An empty text means the transfer is still running, so the result counts only when a
            // message is set and the Yes button is shown.
            Assert.True(await Until(() => message.Text != "" && transfer.FindViewById(Resource.Id.YesButton).Visibility == ViewStates.Visible, 30));
            return message.Text;
        }

        // The orders a receiver holds that are not in before, with the photos it received for each item.
        static List<(JsonObject Order, string[] Photos)> Received(string store, IEnumerable<string> before) =>
            Directory.Exists(store) ? Directory.GetDirectories(store).Except(before)
                .Select(d => (JsonNode.Parse(File.ReadAllText(Path.Combine(d, "order.json"))).AsObject(), Directory.GetFiles(d).Where(f => !f.EndsWith("order.json")).ToArray())).ToList()
                : new List<(JsonObject, string[])>();

        /// <summary>
        /// Returns no directories when the store does not exist yet, so a first send compares
        /// against an empty set.
        /// </summary>
        static string[] Orders(string store) => Directory.Exists(store) ? Directory.GetDirectories(store) : new string[0];

        static void AssertHolds((JsonObject Order, string[] Photos) received, List<string> photos)
        {
            var items = received.Order["OrderItemCollection"].AsArray();
            Assert.Equal("Ann", (string)received.Order["FirstName"]);
            Assert.Equal("Lee", (string)received.Order["LastName"]);
            Assert.Equal("6912345678", (string)received.Order["Phone"]);
            // Item names carry the full local paths that the app sent, so they are sorted and
            // matched against the list Basket returned.
            Assert.Equal(photos, items.Select(x => (string)x["Name"]).OrderBy(x => x));
            Assert.All(items, x => Assert.Equal(2, (int)x["Quantity"]));
            foreach (var photo in photos)
                Assert.Equal(File.ReadAllBytes(photo), File.ReadAllBytes(received.Photos.Single(p => p.EndsWith("-" + Path.GetFileName(photo)))));
        }

        [Fact]
        public async Task TheBasketGoesToTheServiceIsArchivedAndEmptiedAndSettingsResendsIt()
        {
            var store = Path.Combine(app.Root, "received");
            try
            {
                var main = await SignIn();
                var photos = await Basket("IMG_20250101.jpg", "IMG_20250102.jpg");
                var before = Orders(store);

                Assert.Equal("Order sent", await SendFromOrderTab(main));
                AssertHolds(Received(store, before).Single(), photos);
                // After a successful send the basket is empty, its items move to the archive with
                // their paths, and no current order remains.
                Assert.Empty(await orders.GetOrdersList());
                Assert.Equal(photos, (await orders.GetArchivedOrderList()).Select(x => x.ImagePath).OrderBy(x => x));
                Assert.Null(await orders.GetMyOrder());

                Application.Activities.OfType<TransferMethodActivity>().Single().FindViewById(Resource.Id.YesButton).PerformClick();
                Assert.Same(main, Application.Activities.Last());

                // Settings offers the archived order again; it is sent anew and the archive stays.
                before = Orders(store);
                main.FindViewById(Resource.Id.main_tab_settings).PerformClick();
                Assert.True(await Until(() => main.FindViewById(Resource.Id.send_last_order_button)?.Visibility == ViewStates.Visible));
                main.FindViewById(Resource.Id.send_last_order_button).PerformClick();
                Assert.Equal("Order sent", await Result(await AppFixture.WaitFor<TransferMethodActivity>()));
                AssertHolds(Received(store, before).Single(), photos);
                // Resending keeps the archive at the same two items instead of adding copies.
                Assert.Equal(2, (await orders.GetArchivedOrderList()).Count);
            }
            finally
            {
                await orders.RemoveAllOrder();
                await SignOut();
            }
        }

        [Fact]
        public async Task WithoutGsmTheOrderGoesOverWifiToThePhotographersPcInTheDevicesOwnSubnet()
        {
            var pc = Path.Combine(app.Root, "pc");
            // Starts a local photo service on port 599 that stores what it receives under the pc
            // folder. The using declaration disposes it when the test ends.
            using var server = PhotoService.Server.Start(Path.Combine(AppContext.BaseDirectory, "Data"), 599, true, pc);
            try
            {
                var main = await SignIn();
                main.FindViewById(Resource.Id.main_tab_settings).PerformClick();
                Assert.True(await Until(() => main.FindViewById<CheckBox>(Resource.Id.GSMUsing) != null));
                // Unchecking GSM and saving turns off the cloud route, so the send below has to
                // find the PC over Wi-Fi.
                main.FindViewById<CheckBox>(Resource.Id.GSMUsing).Checked = false;
                main.FindViewById(Resource.Id.SaveButton).PerformClick();
                var photos = await Basket("IMG_20250201.jpg");
                var cloud = Orders(Path.Combine(app.Root, "received"));

                // The device's Wi-Fi address is 127.0.0.1: the PC answers on 127.0.0.1:599.
                Assert.Equal("Order sent", await SendFromOrderTab(main));
                AssertHolds(Received(pc, new string[0]).Single(), photos);
                // The cloud store's directory list is unchanged, which shows the order went only
                // to the PC.
                Assert.Equal(cloud, Orders(Path.Combine(app.Root, "received")));
                Assert.Empty(await orders.GetOrdersList());

                // The search probes a.b.c.1 to a.b.c.254 of the device's own address only.
                var transfer = new TransferMethodViewModel();
                Assert.Equal("127.0.0.1", await transfer.FindPhotographerPc("127.0.0.77"));
                Assert.Equal(1, Mvx.Resolve<ViewState>().MagicWifiAddress);
                Assert.Null(await transfer.FindPhotographerPc("127.0.1.77"));
            }
            finally
            {
                // Restores the GSM setting changed through the settings screen, so later tests
                // send through the cloud again.
                Mvx.Resolve<ViewState>().GsmTransferEnabled = true;
                await orders.RemoveAllOrder();
                await SignOut();
            }
        }

        [Fact]
        public async Task AnOrderIsFinishedOnceNoPhotoIsMissingAndMissingPhotosAreRetriedABoundedNumberOfTimes()
        {
            var state = Mvx.Resolve<ViewState>();
            state.Photographer = await PhotographerManager.GetPhotographerData("t1");
            // Deleting the current order first makes IsFinished true, the baseline the rest of the
            // test moves away from and back to.
            await orders.DeleteOrder(await orders.GetMyOrder());
            Assert.True(await orders.IsFinished());

            var photos = await Basket("IMG_20250301.jpg", "IMG_20250302.jpg");
            try
            {
                var items = await orders.GetOrdersList();
                var info = new OrderInfo { FirstName = "Ann", LastName = "Lee", Phone = "6912345678", OrderItemCollection = items.Select(x => new OrderInfo.ProductInfo { ProductId = 1, Quantity = 2, Name = x.ImagePath, FileName = x.FileName }).ToList() };
                // Sends only the order description, and the photos go up separately through
                // UploadPhotos. A non-zero Id shows the service accepted the order.
                var order = (MyOrder)(await orders.SendOrderInfo(info, "t1")).Data;
                Assert.NotEqual(0, order.Id);

                // A photo that cannot be read stays missing: the rounds end, and the order is not finished.
                File.Move(photos[1], photos[1] + ".gone");
                var transfer = new TransferMethodViewModel();
                // With the second photo unreadable, the rounds end with one photo still missing,
                // and that count is the return value.
                Assert.Equal(1, await transfer.UploadPhotos(order, items, null));
                Assert.False(await orders.IsFinished());
                var first = Directory.GetFiles(Path.Combine(app.Root, "received", order.OrderId)).Single(f => f.EndsWith("-" + Path.GetFileName(photos[0])));
                var firstTime = File.GetLastWriteTimeUtc(first);

                // Only what is still missing is sent the next time; then every photo has arrived.
                File.Move(photos[1] + ".gone", photos[1]);
                Assert.Equal(0, await transfer.UploadPhotos(order, items, null));
                Assert.True(await orders.IsFinished());
                // The first photo's write time is unchanged, which shows it was not sent again in
                // the second round.
                Assert.Equal(firstTime, File.GetLastWriteTimeUtc(first));
            }
            finally
            {
                await orders.DeleteOrder(await orders.GetMyOrder());
                await orders.RemoveAllOrder();
            }
        }
    }
}
