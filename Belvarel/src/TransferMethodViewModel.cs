/*
 * Sends an order and reports how it went. Start runs Send, which loads either the basket or the
 * archived items, picks the service or the photographer's PC, checks the subscription, and sends
 * the order details. UploadPhotos then pushes the photos the receiver says it still lacks. A null
 * address means the service path. Send writes the chosen transfer and the found octet into the
 * shared State.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Belvarel.DataAccess;
using Belvarel.DataAccess.Entities;
using Belvarel.DataAccess.Repositories.Order;
using MvvmCross;

namespace Belvarel
{
    /// <summary>
    /// Sends the basket, or from Settings the archived last order, to the photographer's PC on the
    /// Wi-Fi network or to the service, then goes back with the result.
    /// </summary>
    public class TransferMethodViewModel : BelvarelBaseViewModel
    {
        /// <summary>
        /// The loop in UploadPhotos runs while round &lt;= Retries, so there is one first round
        /// plus up to 3 more, 4 in all.
        /// </summary>
        const int Retries = 3;

        readonly OrderRepository orderRepository = new OrderRepository(BelvarelContext.Instance.DbConnection, BelvarelContext.Instance.WSUrl);
        readonly PhotographerRepository photographerRepository = new PhotographerRepository(BelvarelContext.Instance.DbConnection, BelvarelContext.Instance.WSUrl);
        readonly SettingsDbRepository settingsRepository = new SettingsDbRepository(BelvarelContext.Instance.DbConnection);
        readonly IPictureService pictureService = Mvx.Resolve<IPictureService>();
        /// <summary>
        /// Set once, in the constructor. It picks the archived list over the basket and skips
        /// archiving and clearing after a successful send.
        /// </summary>
        readonly bool resend;

        public TransferMethodViewModel()
        {
            // SettingsSubViewModel.SendLastOrder makes itself the current view model first.
            resend = BackViewModel == typeof(SettingsSubViewModel);
        }

        public override void Start()
        {
            base.Start();
            // Send is async void, so no caller can await it or catch its errors; its own try block
            // has to handle every failure.
            RunInAsync(Send);
        }

        async void Send()
        {
            try
            {
                ProgressIndicator.Show();
                ProgressIndicator.SetTransferToUpload();
                ProgressIndicator.SetPercentage(0);
                List<OrderItem> items = resend ? await orderRepository.GetArchivedOrderList() : await orderRepository.GetOrdersList();

                // GSM allowed in Settings, or no Wi-Fi: the service. Otherwise the photographer's PC
                // on this Wi-Fi network; when it is not found the user may name its last octet.
                string address = null;
                State.ChoosenTransfer = State.GsmTransferEnabled || !Reachability.CheckWifiConnection() ? TransferType.Gsm : TransferType.Wifi;
                // The assignment inside the condition only runs on the Wi-Fi path, so on GSM the
                // address stays null.
                if (State.ChoosenTransfer == TransferType.Wifi && (address = await FindPhotographerPc(Reachability.GetWifiIpAddress())) == null)
                {
                    ProgressIndicator.Hide();
                    ConfirmationPopup.ShowSimpleConfirmation(Translator.GetText("LogIntoPhotographerNetwork"), () =>
                    {
                        ConfirmationPopup.Hide();
                        // Confirming starts Send again from the beginning, including the progress
                        // reset and the transfer choice.
                        RunInAsync(Send);
                    }, () =>
                    {
                        ConfirmationPopup.Hide();
                        Close(this);
                    }, Reachability.GetWifiIpAddress(), BackgroundImage);
                    return;
                }

                // The comparison is "== false", so missing photographer data, or a null token
                // lookup, counts as an inactive subscription.
                bool active = address == null
                    ? (await PhotographerManager.GetPhotographerData(State.Photographer?.Token))?.SubscriptionIsInactive == false
                    : await photographerRepository.IsPhotographerSubscriptionActive(address);
                if (!active)
                {
                    ProgressIndicator.Hide();
                    ShowViewModel<EndOfSubscriptionViewModel>();
                    return;
                }

                // A one-word name is sent as both first and last name.
                string[] name = (State.UserName ?? string.Empty).Split(new[] { ' ' }, 2);
                var orderInfo = new OrderInfo
                {
                    FirstName = name[0],
                    LastName = name.Length > 1 ? name[1] : name[0],
                    Phone = State.UserPhone,
                    OrderItemCollection = items.Select(x => new OrderInfo.ProductInfo { ProductId = x.ProductId, Quantity = x.Count, Name = x.ImagePath, FileName = x.FileName }).ToList()
                };
                // The order is null when the call returns nothing or its Data is not a MyOrder.
                // Then missing is max(1, items.Count): an empty basket reports 1, and 5 items
                // report 5.
                var order = (await orderRepository.SendOrderInfo(orderInfo, State.Photographer.Token, address))?.Data as MyOrder;
                int missing = order == null ? Math.Max(1, items.Count) : await UploadPhotos(order, items, address);

                if (missing > 0)
                {
                    ShowResult(string.Format(Translator.GetText("ProblemUpload"), missing));
                    return;
                }

                // Only a first send moves the basket to the archive and clears it; a resend leaves
                // the archive as it was.
                if (!resend)
                {
                    await orderRepository.ArchiveOrder(items);
                    await orderRepository.RemoveAllOrder();
                }
                await orderRepository.DeleteOrder(order, address);
                ShowResult(Translator.GetText("SentSuccesfull"), Translator.GetText("SentSuccesfull#2"));
            }
            catch (Exception ex)
            {
                ExceptionHandler(ex);
                // The upload message is formatted with an empty string, so no count appears in it.
                ShowResult(string.Format(Translator.GetText("ProblemUpload"), string.Empty));
            }
        }

        /// <summary>
        /// Looks for the photographer's PC (port 599) in the device's own /24 by last octet, the one
        /// found before first; returns its address, or null.
        /// </summary>
        public async Task<string> FindPhotographerPc(string ipAddress)
        {
            // Distinct stops the remembered octet from being probed twice. With MagicWifiAddress
            // 0, the sequence is 0, 1..254, and 0 is skipped by the range check below.
            foreach (int octet in new[] { State.MagicWifiAddress }.Concat(Enumerable.Range(1, 254)).Distinct())
            {
                if (octet > 0 && octet < 255 && await photographerRepository.GetPhotographerIpReachability(ipAddress, octet))
                {
                    State.MagicWifiAddress = octet;
                    // Keeps everything up to and including the last dot, so a.b.c.23 with octet 10
                    // becomes a.b.c.10.
                    return ipAddress.Substring(0, ipAddress.LastIndexOf('.') + 1) + octet;
                }
            }

            return null;
        }

        /// <summary>
        /// Uploads the photos the receiver still misses, again for those that failed, at most
        /// Retries more rounds; returns how many are still missing, 0 once the order is finished.
        /// </summary>
        public async Task<int> UploadPhotos(MyOrder order, List<OrderItem> items, string address)
        {
            // The order and the transfer settings are saved before any photo is sent.
            await orderRepository.SaveMyOrder(order);
            settingsRepository.SaveSettings("PhotographerAddress", address);
            settingsRepository.SaveSettings("TransferType", State.ChoosenTransfer.ToString());

            List<OrderInfo.ProductInfo> missing;
            int sent = 0;
            // The receiver is asked again before each round. The loop stops when that list is null
            // or empty, or after round 3. A null list makes the Count comparison false.
            for (int round = 0; (missing = (await orderRepository.GetMissingPhotos(order, address))?.Data as List<OrderInfo.ProductInfo>)?.Count > 0 && round <= Retries; round++)
            {
                foreach (var photo in missing)
                {
                    // A photo with no matching basket item is requested with size 0.
                    byte[] image = await pictureService.GetImage(photo.Name, items.FirstOrDefault(x => x.ImagePath == photo.Name)?.Product?.Size ?? 0);
                    // A photo that fails is not counted here; it comes back in the next
                    // GetMissingPhotos list.
                    if (image != null && await orderRepository.SendPhoto(order, photo, image, default, address))
                    {
                        // Integer math: 3 of 8 sent gives 300 / 8 = 37 percent.
                        ProgressIndicator.SetPercentage(100 * ++sent / items.Count);
                    }
                }
            }

            // If the receiver reports unfinished after an empty missing list, this still returns
            // max(1, 0) = 1.
            return await orderRepository.IsFinished() ? 0 : Math.Max(1, missing?.Count ?? items.Count);
        }

        void ShowResult(string message, string secondMessage = "")
        {
            ProgressIndicator.Hide();
            // Confirming the result always closes this screen, whether the send succeeded or
            // failed.
            ConfirmationPopup.ShowSimpleConfirmation(message, secondMessage, () =>
            {
                ConfirmationPopup.Hide();
                Close(this);
            }, BackgroundImage);
        }
    }
}
