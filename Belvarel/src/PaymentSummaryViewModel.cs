/*
 * Drives the direct-payment summary screen: it shows the order total, tracks whether the order is
 * empty, and on accept sends the order to the photographer's server. Send builds an OrderInfo from
 * user state and the stored order items, drops items whose product or image is gone, and stops on
 * a price change. It registers the order when no server id is stored, then passes it to
 * SendCurrentOrder. SendCurrentOrder keeps asking the server which photos are missing and uploads
 * them, then sends an optional customer message, marks the order done and archives it. Cancel
 * flags, the two cancellation sources and the progress counter are shared between the upload loop
 * and the popup and progress-indicator callbacks.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Belvarel.Data;
using Belvarel.DataAccess;
using Belvarel.DataAccess.Entities;
using Belvarel.DataAccess.Repositories;
using Belvarel.DataAccess.Repositories.Order;
using Belvarel.Interfaces;
using Belvarel.Models;
using Belvarel.Utils;
using Galnolio.MvvmCross.Core;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using Newtonsoft.Json;

namespace Belvarel
{
    public class PaymentSummaryViewModel : BelvarelBaseViewModel
    {
        /// <summary>
        /// Percentage shown by the progress indicator. Send resets it to 0 and each finished stage
        /// adds one. The upload phase then spreads the photos over the remaining 100 - progress.
        /// </summary>
        int progress = 0;
        /// <summary>
        /// Set by the progress indicator's cancel action and checked before each photo and each
        /// round. It takes effect at the next check, so a photo already uploading finishes first.
        /// </summary>
        bool cancelSendingOrder;
        /// <summary>
        /// Set by the back button of the error popup, which also cancels cancellationTokenSource.
        /// The upload loop treats it the same way as cancelSendingOrder.
        /// </summary>
        bool stopSendingOrder;
        /// <summary>
        /// Separate from the parameters of the same name. It is reset to empty after a successful
        /// send and is what the retry buttons in Send and ShowProblemPopup pass on.
        /// </summary>
        string photographerAddress;
        readonly OrderRepository orderRepository;
        readonly SettingsDbRepository settingsRepository;
        readonly UserDbRepository userRepository;
        readonly IPictureService pictureService;
        /// <summary>
        /// Recreated at the start of each SendCurrentOrder run. Its token goes to every SendPhoto
        /// call, and the error popup's back button cancels it.
        /// </summary>
        CancellationTokenSource cancellationTokenSource;
        /// <summary>
        /// Ends the wait in SendCustomerMessage. It is cancelled either when the wait times out or
        /// when ContinueSending is called.
        /// </summary>
        CancellationTokenSource waitForMessageTaskToken;

        string paymentText;
        public string PaymentText
        {
            get => paymentText;
            set { paymentText = value; RaisePropertyChanged(() => PaymentText); }
        }

        /// <summary>
        /// Reads and writes the IBAN directly on the photographer held in shared State, so there is
        /// no backing field here.
        /// </summary>
        public string IBAN {
            get { return State.Photographer.IBAN; }
            set { State.Photographer.IBAN = value; RaisePropertyChanged(() => IBAN); }
        }
        
        bool orderIsEmpty;
        public bool OrderIsEmpty { 
            get => orderIsEmpty;
            set { orderIsEmpty = value; RaisePropertyChanged(() => OrderIsEmpty); }
        }
        
        bool showLoading;
        public bool ShowLoading {
            get => showLoading;
            set { showLoading = value; RaisePropertyChanged(() => ShowLoading); }
        }

        /// <summary>
        /// Each read returns a new command wrapping the handler, so the logic lives only in the On*
        /// methods.
        /// </summary>
        public MvxCommand AcceptCommand
        {
            get
            {
                return new MvxCommand(() =>
                {
                    OnAccept();
                });
            }
        }

        public MvxCommand CancelCommand
        {
            get
            {
                return new MvxCommand(() =>
                {
                    OnCancel();
                });
            }
        }

        public MvxCommand CopyIBANCommand
        {
            get
            {
                return new MvxCommand(() =>
                {
                    OnCopyIBAN();
                });
            }
        }

        /// <summary>
        /// OrderIsEmpty is refreshed each time the view appears, so the accept path sees the
        /// current order list.
        /// </summary>
        public override void OnShow()
        {
            RunInAsync(LoadOrderList);
        }

        /// <summary>
        /// The repositories share the context's database connection, and the order repository also
        /// gets both service URLs. LoadData starts at once, so PaymentText fills in whenever the
        /// price has been computed.
        /// </summary>
        public PaymentSummaryViewModel(IMvxNavigationService navigationService) : base(navigationService)
        {
            pictureService = Mvx.Resolve<IPictureService>();
            orderRepository = new OrderRepository(BelvarelContext.Instance.DbConnection,BelvarelContext.Instance.WSUrl,BelvarelContext.Instance.WSUrlNew);
            settingsRepository = new SettingsDbRepository(BelvarelContext.Instance.DbConnection);
            userRepository = new UserDbRepository(BelvarelContext.Instance.DbConnection);
            RunInAsync(LoadData);
        }

        async void LoadData()
        {
            // The translated text is a format string whose {0} receives the price with its
            // currency, for example "19.00 EUR".
            var translatedString = Translator.GetText("DirectPaymentPayText");
            var price = await GetOrderPrice();
            PaymentText = string.Format(translatedString, price);
        }
        
        /// <summary>
        /// The price is the sum of item sums plus the quantity-range products, raised to the
        /// minimal order value if it falls below it, plus shipping when chosen. Example: items 8.00
        /// + 3.50 = 11.50 with a minimum of 15 gives 15.00, and shipping 4.00 makes 19.00. Shipping
        /// is added after the minimum check, so it is not absorbed by it. A null order list leaves
        /// the price at 0.00, still formatted with a currency.
        /// </summary>
        async Task<string> GetOrderPrice()
        {
            var orders = await orderRepository.GetOrdersList();
            var price = 0.0;
            if(orders != null)
            {
                price = orders.Sum(x => x.Sum);

                var qrPrice = QuantityRangeProducts.GetQuantityRangeProductsFromEntity(orders);
                price += QuantityRangeProducts.SumOfQuantityRangeProducts(qrPrice);

                if (State.Photographer.MinimalOrderValue.HasValue)
                {
                    if (price < State.Photographer.MinimalOrderValue.Value)
                    {
                        price = State.Photographer.MinimalOrderValue.Value;
                    }
                }

                if (State.IsShippingPriceAdded)
                {
                    var shippingPrice = State.Photographer.ShippingPrice;
                    price += shippingPrice ?? 0;
                }
            }

            // An unset currency becomes the enum's default. When the value equals Currency.None,
            // the translated currency label is printed instead of the enum name.
            var currency = State.Photographer.Currency.GetValueOrDefault();

            // The format "0.00" always prints two decimals, so 19 becomes "19.00". The decimal
            // separator follows the current culture.
            return string.Format("{0:0.00} {1}", price, currency == Currency.None ? Translator.GetText("Currency") : currency.ToString());
        }

        async void OnAccept()
        {
            await GetOrderPrice();
            
            // An IBAN is required for direct payment. Without one, only the NoIBAN message is
            // shown and nothing is sent.
            if (!string.IsNullOrEmpty(State.Photographer.IBAN))
            {
                State.PaymentMethod = PaymentMethod.DirectPayment;
                // With Wi-Fi and a reachable network, the order is sent directly. Otherwise the
                // user goes to the transfer-method screen, but only if the order has items. In
                // both cases the confirmation popup is hidden afterwards.
                if (IsWiFiConnectionActive())
                {
                    await Send(PaymentMethod.DirectPayment);
                }
                else if (!OrderIsEmpty)
                {
                    await NavigationService.Navigate<TransferMethodViewModel>();
                }
                ConfirmationPopup.Hide();
            }
            else
            {
                ConfirmationPopup.ShowSimpleConfirmation(Translator.GetText("NoIBAN"), () =>
                {
                    ConfirmationPopup.Hide();
                });
            }
        }

        /// <summary>
        /// The null-conditional call does nothing when no back command is set.
        /// </summary>
        void OnCancel()
        {
            OnBackCommand?.Execute();
        }

        void OnCopyIBAN()
        {
            var clipboard = Mvx.Resolve<IClipboardService>();
            clipboard.CopyToClipboard(IBAN);
            Notificator.ShowAlert(Translator.GetText("IBANCopiedToClipboard"));
        }

        /// <summary>
        /// Both checks must pass. A Wi-Fi link without a reachable network counts as inactive.
        /// </summary>
        bool IsWiFiConnectionActive()
        {
            var wifiConnected = Reachability.CheckWifiConnection();
            var isNetworkReachable = Reachability.CheckNetworkConnection();
            return wifiConnected && isNetworkReachable;
        }

        /// <summary>
        /// ShowLoading also guards against re-entry: a second call made while the first is still
        /// awaiting returns at once. ShowLoading is reset after the try/catch, so a failed load
        /// still clears it.
        /// </summary>
        public async void LoadOrderList()
        {
            if (ShowLoading)
            {
                return;
            }

            ShowLoading = true;

            try
            {
                var orders = await orderRepository.GetOrdersList();
                OrderIsEmpty = orders == null || orders.Count == 0;
            }
            catch (Exception e)
            {
                ExceptionHandler(e);
            }

            ShowLoading = false;
        }

        /// <summary>
        /// Prepares and registers the order, then hands off to SendCurrentOrder. It returns early
        /// on an inactive subscription, a changed price, a failed registration, or removed items.
        /// The photographerAddress parameter is passed to SendOrderInfo and SendCurrentOrder.
        /// </summary>
        async Task Send(PaymentMethod paymentMethod, string photographerAddress = null)
        {
            try
            {
                progress = 0;
                ProgressIndicator.Show();
                ProgressIndicator.SetTransferToUpload();
                ProgressIndicator.SetPercentage(progress);

                // Lets the user type a message for the photographer while the upload runs.
                // SendCurrentOrder later reads ProgressIndicator.CustomMessage.
                ProgressIndicator.IsCustomMessageEnteringVisible = true;
                var wifiConnected = Reachability.CheckWifiConnection();
                var isNetworkReachable = Reachability.CheckNetworkConnection();

                ProgressIndicator.SetPercentage(++this.progress);

                // A missing photographer record or an inactive subscription sends the user to the
                // end-of-subscription screen, and nothing is sent.
                if (!await CheckSubscription())
                {
                    await NavigationService.Navigate<EndOfSubscriptionViewModel>();
                    return;
                }
                
                ProgressIndicator.SetPercentage(++this.progress);

                bool productNotExistFlag = false;
                bool imageNotExistFlag = false;

                // The name is split at the first space into at most two parts: "A B C" gives first
                // name "A" and last name "B C". A single word such as "A" is used for both first
                // and last name.
                var name = State.UserName.Split(new char[] { ' ' }, 2);
                string lastName;
                if (name.Length > 1 && !string.IsNullOrEmpty(name[1]))
                {
                    lastName = name[1];
                }
                else
                {
                    lastName = name[0];
                }

                var originalUserToken = await PhotographerManager.GetOriginalUserEnteredToken();
                
                var data = new OrderInfo
                {
                    FirstName = name[0],
                    LastName = lastName,
                    Phone = State.UserPhone,
                    PaymentMethod = paymentMethod,
                    IsShippingChoosen = State.IsShippingPriceAdded,
                    OrderItemCollection = new List<OrderInfo.ProductInfo>(),
                    OriginalUserToken = originalUserToken,
                    Email = State.UserEmail
                };

                // For home delivery, the stored delivery address supplies the name and address. If
                // no address is stored, the null-conditional reads set all six fields to null,
                // overwriting the name taken from the user name.
                if (State.SelectedDeliveryMethod == DeliveryMethod.ToDelivery)
                {
                    var userDelivery = await userRepository.GetUserDeliveryAddress();
                    data.FirstName = userDelivery?.FirstName;
                    data.LastName = userDelivery?.LastName;
                    data.StreetAddress = userDelivery?.StreetAddress;
                    data.ZipCode = userDelivery?.ZipCode;
                    data.City = userDelivery?.City;
                    data.Country = userDelivery?.Country;
                }

                // A previously registered order already carries an OrderId, which lets the
                // registration step below be skipped when sending is repeated.
                var order = await orderRepository.GetMyOrder();

                ProgressIndicator.SetPercentage(++this.progress);

                var orders = await orderRepository.GetOrdersList();

                ProgressIndicator.SetPercentage(++this.progress);
                var products = await PhotographerManager.GetProducts();
                ProgressIndicator.SetPercentage(++this.progress);

                // Each item goes through three checks in order. A missing product removes the item
                // and its file and sets a flag. A changed price aborts the whole send. A missing
                // image removes the item and its file and sets a flag. Removed items are skipped
                // with continue, so they never reach OrderItemCollection.
                foreach (OrderItem orderItem in orders)
                {
                    Product product = products.Find(x => x.Id == orderItem.Product.Id);

                    if (product == null)
                    {
                        StaticEventHandler("Product is no exist", "Product name: " + orderItem.Product.Name, null, null, null);
                        await orderRepository.RemoveOrderItem(orderItem);
                        Mvx.IoCProvider.Resolve<IFileService>().ToRemoveSelectedItemByPath(orderItem.ImagePath);
                        productNotExistFlag = true;
                        continue;
                    }
                    else if (Math.Abs(product.Price - orderItem.Product.Price) > 0.001)
                    {
                        // Stored items are brought to current catalogue prices before the user is
                        // told and sent back. Nothing is sent to the server in this case.
                        orderRepository.UpdateAllOrders(orders, products);

                        ProgressIndicator.Hide();

                        ConfirmationPopup.ShowSimpleConfirmation(Translator.GetText("PriceIsChanges"),
                            () =>
                            {
                                ConfirmationPopup.Hide();
                                OnBackCommand.Execute();
                            },
                            BackgroundImage);

                        StaticEventHandler("Product price is changed", null, null, null, null);
                        return;
                    }
                    else if (!pictureService.ImageExist(orderItem.ImagePath))
                    {
                        StaticEventHandler("The photo at path no exist", "Path: " + orderItem.ImagePath, null, null, null);
                        await orderRepository.RemoveOrderItem(orderItem);
                        Mvx.IoCProvider.Resolve<IFileService>().ToRemoveSelectedItemByPath(orderItem.ImagePath);
                        imageNotExistFlag = true;
                        continue;
                    }

                    // A missing file name is replaced with Unix seconds, the item's id and ".jpg", for
                    // example 1700000000_3.jpg, so items handled within the same second differ.
                    if (string.IsNullOrEmpty(orderItem.FileName))
                    {
                        int unixTimestamp = (int)DateTime.UtcNow.Subtract(new DateTime(1970, 1, 1)).TotalSeconds;
                        var unixTime = unixTimestamp.ToString();
                        orderItem.FileName = unixTime + "_" + orderItem.Id + ".jpg";
                    }

                    // Name carries the local image path. SendCurrentOrder later uses it to load
                    // the photo and to recognise gallery items.
                    OrderInfo.ProductInfo productInfo = new OrderInfo.ProductInfo
                    {
                        ProductId = orderItem.ProductId,
                        Name = orderItem.ImagePath,
                        Quantity = orderItem.Count,
                        FileName = orderItem.FileName,
                        Attributes = orderItem.AttributeDetails?.Select(x => x.Id).ToList(),
                        CategoryId = orderItem.CategoryId,
                        Price = orderItem.BasePrice
                    };

                    // Items with neither a positive quantity nor a file name are logged instead of
                    // being sent.
                    if (productInfo.Quantity > 0 || !string.IsNullOrEmpty(productInfo.FileName))
                    {
                        data.OrderItemCollection.Add(productInfo);
                    }
                    else
                    {
                        StaticEventHandler("Order is incorect", string.Format("Id: {0}, Filename: {1})", orderItem.ProductId, orderItem.FileName));
                    }
                }

                ProgressIndicator.SetPercentage(++this.progress);

                // The order is registered on the server only when no server id is stored. The
                // returned MyOrder is saved, so a later call reuses it instead of registering
                // again.
                if (order == null || order.OrderId == null)
                {
                    await WaitForInternetConnectionIsOn();

                    var response = await orderRepository.SendOrderInfo(data, State.Photographer.Token, photographerAddress);

                    ProgressIndicator.SetPercentage(++this.progress);

                    // A null response or null Data hides the progress bar and offers a retry. Yes
                    // calls Send again with the same payment method.
                    if (response == null || response.Data == null)
                    {
                        ProgressIndicator.Hide();

                        ConfirmationPopup.Show(
                            string.Format(Translator.GetText("ProblemUpload"), ""),
                            Translator.GetText("No"), Translator.GetText("Yes"),
                            () =>
                            {
                                ConfirmationPopup.Hide();
                            },
                            () =>
                            {
                                ConfirmationPopup.Hide();
                                Send(paymentMethod, this.photographerAddress);
                            });

                        return;
                    }
                    else
                    {
                        // If Data is not a MyOrder, the cast yields null, and that null is what
                        // gets saved.
                        order = response.Data as MyOrder;
                    }

                    await orderRepository.SaveMyOrder(order);
                }

                // Removed items stop the transfer after registration: the user is told and sent
                // back. The image problem is checked first, so when both flags are set, only the
                // picture message is shown.
                if (imageNotExistFlag)
                {
                    ProgressIndicator.Hide();
                    
                    ConfirmationPopup.ShowSimpleConfirmation(Translator.GetText("PictureProblem"),
                        () =>
                        {
                            ConfirmationPopup.Hide();
                            OnBackCommand.Execute();
                        },
                        BackgroundImage);

                    return;
                }
                else if (productNotExistFlag)
                {
                    ProgressIndicator.Hide();
                    
                    ConfirmationPopup.ShowSimpleConfirmation(Translator.GetText("ProductNotExist"),
                        () =>
                        {
                            ConfirmationPopup.Hide();
                            OnBackCommand.Execute();
                        },
                        BackgroundImage);

                    return;
                }

                // This point is reached only when no item was removed, so the fetched list matches
                // the items reported to the server.
                order.OrderItems = orders;

                // SendCurrentOrder is async void, so this call returns at its first await. Its
                // failures are handled by its own catch, not by the one below.
                SendCurrentOrder(order, products, photographerAddress);
            }
            catch (Exception e)
            {
                ProgressIndicator.Hide();
                ExceptionHandler(e);
            }
        }

        /// <summary>
        /// Uploads the photos the server reports as missing, in rounds, until the list is empty, a
        /// round uploads nothing, or the user cancels. It then sends the customer message, marks
        /// the order done and, on full success, clears local state and shows the success popup.
        /// Other outcomes end in ShowProblemPopup, whose retry runs this method again with products
        /// set to null.
        /// </summary>
        async void SendCurrentOrder(MyOrder order, List<Product> products, string photographerAddress)
        {
            try
            {
                cancellationTokenSource = new CancellationTokenSource();
                // The address and transfer type are saved in settings so they can be recovered.
                // FinishTransaction resets both.
                settingsRepository.SaveSettings("PhotographerAddress", photographerAddress);
                settingsRepository.SaveSettings("TransferType", State.ChoosenTransfer.ToString());

                Response response = null;
                List<OrderInfo.ProductInfo> productResponse = new List<OrderInfo.ProductInfo>();

                // When WaitForInternetConnectionIsOn reports no connection, a 30-second timer
                // popup is shown repeatedly. A true result from the popup is treated as giving up;
                // otherwise the missing-photo query is repeated until it succeeds.
                if (await WaitForInternetConnectionIsOn())
                {
                    response = await orderRepository.GetMissingPhotos(order, photographerAddress);
                }
                else
                {
                    do
                    {
                        if (await TimerPopup.Show(
                            string.Format(Translator.GetText("NoInternetRepeatAction"), 30),
                            Translator.GetText("Retry"), Translator.GetText("CancelButton"), 30,
                            null, null))
                        {
                            // productResponse is still the new empty list here, so the popup shows
                            // a count of "0".
                            ShowProblemPopup(order, productResponse?.Count.ToString() ?? "");
                            return;
                        }

                        response = await orderRepository.GetMissingPhotos(order, photographerAddress);
                    }
                    while (response == null || !response.Success);
                }

                if (response == null || !response.Success)
                {
                    ShowProblemPopup(order, productResponse?.Count.ToString() ?? "");
                    return;
                }
                else
                {
                    // If Data is not a list of ProductInfo, the cast gives null. The outer loop
                    // treats a null list as still having photos to upload.
                    productResponse = response.Data as List<OrderInfo.ProductInfo>;
                }
                
                ProgressIndicator.SetPercentage(++this.progress);

                // Retries from ShowProblemPopup pass null, so the catalogue is fetched again here.
                if (products == null)
                {
                    products = await PhotographerManager.GetProducts();
                }

                ProgressIndicator.SetPercentage(++this.progress);

                // Keeping this counter as a float makes the division fractional. Example: 3 of 4
                // photos sent with progress 7 gives 7 + (int)(0.75 * 93) = 7 + 69 = 76 percent.
                float photosSuccessfullySent = 0.0f;
                int photoSendCount = productResponse != null ? productResponse.Count : 0;

                // Keeps the outer loop running. It is cleared on cancel, on a round with no
                // successful upload, or when the server lists no missing photos.
                bool wasAnyPhotoSent = true;

                cancelSendingOrder = false;
                stopSendingOrder = false;
                ProgressIndicator.Show();
                ProgressIndicator.SetTransferToUpload();
                ProgressIndicator.IsCancelable = true;
                ProgressIndicator.CancelAction = CancelSendingOrder;
                // When the missing-photos list is empty or null, photoSendCount is 0 and the uploads
                // add nothing.
                ProgressIndicator.SetPercentage(this.progress + (photoSendCount == 0 ? 0 : (int)((photosSuccessfullySent / photoSendCount) * (100 - this.progress))));

                // Each round uploads the current missing-photo list, then asks the server again,
                // so photos that failed come back in the next list.
                do
                {
                    if (cancelSendingOrder || stopSendingOrder)
                    {
                        wasAnyPhotoSent = false;
                        break;
                    }
                    
                    if (productResponse != null)
                    {
                        int productResponseIndex = 0;
                        foreach (var productInfo in productResponse)
                        {
                            if (cancelSendingOrder || stopSendingOrder)
                            {
                                StaticEventHandler("Sending canceled");
                                wasAnyPhotoSent = false;
                                break;
                            }

                            // When the network is lost, the method first waits for the connection,
                            // then repeats the retry popup until the user cancels or the network
                            // is back. Cancelling breaks out of this round's foreach only, and the
                            // outer loop goes on to query the server.
                            if (!Reachability.CheckNetworkConnection())
                            {
                                bool cancelSendTask = false;
                                await WaitForInternetConnectionIsOn();

                                do
                                {
                                    cancelSendTask = await TimerPopup.Show(
                                        string.Format(Translator.GetText("NoInternetRepeatAction"), 30),
                                        Translator.GetText("Retry"), Translator.GetText("CancelButton"), 30,
                                        null, null);
                                }
                                while (!cancelSendTask && !Reachability.CheckNetworkConnection());
                                
                                if (cancelSendTask)
                                {
                                    StaticEventHandler("No Internet Connection - stoped by user");
                                    break;
                                }
                            }

                            // Photos whose product is not in the catalogue, or whose image cannot
                            // be loaded, are skipped without counting as sent.
                            var product = products.Find(x => x.Id == productInfo.ProductId);

                            if(product == null)
                            {
                                continue;
                            }

                            var size = product.Size;
                            // Items taken from the gallery that match this image path are loaded
                            // with GetGalleryImage; all others use GetImage. Both are scaled to
                            // the product's Size.
                            var orderItem = order?.OrderItems?.FirstOrDefault(x => x.IsFromGallery && x.ImagePath == productInfo.Name);

                            byte[] photo = null;
                            if (orderItem != null)
                            {
                                photo = await pictureService.GetGalleryImage(productInfo.Name, size, State.IsLoggedDemoAccount);
                            }
                            else
                            {
                                photo = await pictureService.GetImage(productInfo.Name, size, State.IsLoggedDemoAccount);
                            }

                            if (photo == null)
                            {
                                continue;
                            }

                            ProgressIndicator.FileName = productInfo.FileName;

                            await WaitForInternetConnectionIsOn();

                            var sendPhotoSucessfull = await orderRepository.SendPhoto(order, productInfo, photo, cancellationTokenSource.Token, photographerAddress);
                            // The image bytes are zeroed right after the upload attempt, whether
                            // or not it succeeded.
                            Array.Clear(photo, 0, photo.Length);

                            if (sendPhotoSucessfull)
                            {
                                photosSuccessfullySent++;
                                // productResponseIndex counts successful uploads in this round,
                                // not list positions. Zero with a non-empty list ends the outer
                                // loop.
                                productResponseIndex++;
                                ProgressIndicator.SetPercentage(this.progress + (int)((photosSuccessfullySent / photoSendCount) * (100 - this.progress)));
                            }

                            photo = null;
                        }

                        // Photos that cannot be read or have no product would be asked for forever.
                        if (productResponseIndex == 0 && productResponse.Count > 0)
                        {
                            // The server is still queried below, so if it then reports an empty
                            // list, the order still counts as delivered.
                            wasAnyPhotoSent = false;
                        }
                    }

                    if (await WaitForInternetConnectionIsOn())
                    {
                        response = await orderRepository.GetMissingPhotos(order, photographerAddress);
                    }
                    else
                    {
                        do
                        {
                            if (await TimerPopup.Show(
                                string.Format(Translator.GetText("NoInternetRepeatAction"), 30),
                                Translator.GetText("Retry"), Translator.GetText("CancelButton"), 30,
                                null, null))
                            {
                                StaticEventHandler(
                                    "During the transfer error has occurred and images were not uploaded.",
                                    string.Format("Count: {0}, Code: {1}", productResponse?.Count.ToString() ?? "", response?.Code),
                                    response?.ErrorMessage,
                                    response?.ErrorCode,
                                    null);
                                ShowProblemPopup(order, productResponse?.Count.ToString() ?? "");
                                return;
                            }

                            response = await orderRepository.GetMissingPhotos(order, photographerAddress);
                        }
                        while (response == null || !response.Success);
                    }

                    if (response == null || !response.Success)
                    {
                        StaticEventHandler(
                            "During the transfer error has occurred and images were not uploaded.",
                            string.Format("Count: {0}, Code: {1}", productResponse?.Count.ToString() ?? "", response?.Code),
                            response?.ErrorMessage,
                            response?.ErrorCode,
                            null);
                        ShowProblemPopup(order, productResponse?.Count.ToString() ?? "");
                        return;
                    }

                    // The fresh list drives both the loop condition and the final success check
                    // after the loop.
                    productResponse = response.Data as List<OrderInfo.ProductInfo>;

                    // A null list while offline brings up the Wi-Fi popup. Its retry button only
                    // hides the popup, while its back button stops the loop through
                    // stopSendingOrder.
                    if(productResponse == null && Reachability.CheckNetworkConnection() == false)
                    {
                        ShowLogIntoWifiPopup(false);
                    }

                    if (productResponse != null && productResponse.Count <= 0)
                    {
                        wasAnyPhotoSent = false;
                    }
                }
                while ((productResponse == null || productResponse.Count > 0) && wasAnyPhotoSent);

                bool sendCustomerMessageUnsuccessfull = false;
                // A customer message is sent only when the user typed non-blank text during the
                // upload.
                if (!string.IsNullOrWhiteSpace(ProgressIndicator.CustomMessage))
                {
                    await WaitForInternetConnectionIsOn();
                    bool customerMessageSucessfull = await SendCustomerMessage(order.OrderId);

                    if (!customerMessageSucessfull)
                    {
                        sendCustomerMessageUnsuccessfull = true;
                    }
                }

                await WaitForInternetConnectionIsOn();
                // The order is marked done once no photo is missing, even if the message failed.
                if (productResponse != null && productResponse.Count == 0)
                {
                    await orderRepository.SendOrderDone(order.OrderId);
                }

                ProgressIndicator.Hide();

                // The order counts as delivered only when the server reports zero missing photos
                // and any customer message went through; a null list, leftover photos or a failed
                // message all lead to the problem popup instead.
                if (productResponse != null && productResponse.Count == 0 && !sendCustomerMessageUnsuccessfull)
                {
                    // For each stored order item, a local image with the same path has its Orders
                    // list cleared.
                    if (State.Images != null)
                    {
                        var localImages = State.Images;

                        foreach (OrderItem orderItem in await orderRepository.GetOrdersList())
                        {
                            for (int i = 0; i < State.Images.Count; i++)
                            {
                                var image = localImages.FirstOrDefault(x => x.ImagePath == orderItem.ImagePath);
                                if (image != null)
                                {
                                    image.Orders.Clear();
                                    break;
                                }
                            }
                        }

                        localImages = null;
                    }

                    // The transfer choice and stored address are reset before the order is
                    // archived, so the next order starts clean.
                    this.photographerAddress = string.Empty;
                    State.ChoosenTransfer = TransferType.None;
                    // RemoveOrder is async void and is not awaited. Its four repository steps run
                    // in the background while the success popup shows.
                    RemoveOrder(order, photographerAddress);

                    var sucessfulTitle = Translator.GetText("SentSuccesfull");
                    var sucessfulMessage = Translator.GetText("SentSuccesfull#2");

                    // The default photographer token selects a different pair of success texts.
                    if (State.Photographer.Token.Equals(Constants.PhotographerDefaultToken))
                    {
                        sucessfulTitle = Translator.GetText("SentSuccesfullTitleDefaultToken");
                        sucessfulMessage = Translator.GetText("SentSuccesfullMessageDefaultToken");
                    }
                        
                    ConfirmationPopup.ShowSimpleConfirmation(sucessfulTitle, sucessfulMessage,
                        () =>
                        {
                            FinishTransaction();
                        },
                        State.Photographer, BackgroundImage);
                }
                else
                {
                    ShowProblemPopup(order, productResponse?.Count.ToString() ?? "");
                }

                response = null;
                productResponse = null;
            }
            catch (Exception e)
            {
                StaticEventHandler("Sending reached exception", null, null, null, e);
                ProgressIndicator.Hide();
                ExceptionHandler(e);
            }
        }

        /// <summary>
        /// A failed lookup (null photographer) counts the same as an inactive subscription.
        /// </summary>
        async Task<bool> CheckSubscription()
        {
            var photographer = await PhotographerManager.GetPhotographerData(State.Photographer?.Token);

            if (photographer == null
                || photographer.SubscriptionIsInactive)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// count is inserted into the ProblemUpload text. Yes restarts SendCurrentOrder with null
        /// products, so the catalogue is reloaded and the field photographerAddress is used.
        /// </summary>
        void ShowProblemPopup(MyOrder order, string count)
        {
            ConfirmationPopup.Show(
                    string.Format(Translator.GetText("ProblemUpload"), count),
                    Translator.GetText("No"), Translator.GetText("Yes"),
                    () =>
                    {
                        ConfirmationPopup.Hide();
                    },
                    () =>
                    {
                        ConfirmationPopup.Hide();
                        SendCurrentOrder(order, null, photographerAddress);
                    });
        }

        /// <summary>
        /// direct chooses the photographer-network message over the generic Wi-Fi message.
        /// </summary>
        void ShowLogIntoWifiPopup(bool direct)
        {
            ShowErrorPopup(direct ?
                Translator.GetText("LogIntoPhotographerNetwork") :
                Translator.GetText("LogIntoWiFi"));
        }

        /// <summary>
        /// Back stops the upload loop through stopSendingOrder and cancels the token given to
        /// SendPhoto. Retry only closes the popup and lets the loop continue.
        /// </summary>
        void ShowErrorPopup(string message)
        {
            ConfirmationPopup.Show(
                    message,
                    Translator.GetText("BackToPrevious"), Translator.GetText("Retry"),
                    () =>
                    {
                        stopSendingOrder = true;
                        cancellationTokenSource?.Cancel();
                        ConfirmationPopup.Hide();
                    },
                    () =>
                    {
                        ConfirmationPopup.Hide();
                    });
        }

        void CancelSendingOrder()
        {
            cancelSendingOrder = true;
        }

        /// <summary>
        /// Shows 99 percent with a continue option, then waits in one-second steps until 60 seconds
        /// pass or ContinueSending cancels the wait. The message is read only after the wait, so
        /// the user can still edit it. It is sent without a cancellation token; any exception is
        /// reported and returns false.
        /// </summary>
        async Task<bool> SendCustomerMessage(string orderId)
        {
            ProgressIndicator.SetPercentage(99);
            ProgressIndicator.IsContinue = true;
            ProgressIndicator.ContinueAction = ContinueSending;

            // Any earlier wait is cancelled before its source is replaced, so a leftover wait loop
            // does not keep running.
            waitForMessageTaskToken?.Cancel();
            waitForMessageTaskToken = new CancellationTokenSource();

            var stopWatch = new Stopwatch();
            stopWatch.Start();

            await Task.Run(async () =>
            {
                do
                {
                    await Task.Delay(1000);
                    if (stopWatch.ElapsedMilliseconds >= 60000)
                    {
                        waitForMessageTaskToken.Cancel();
                        break;
                    }
                } while (!waitForMessageTaskToken.IsCancellationRequested);

            }, waitForMessageTaskToken.Token);

            try
            {
                var message = ProgressIndicator.CustomMessage;
                await WaitForInternetConnectionIsOn();
                return await orderRepository.SendCustomerMessage(message, orderId, default(CancellationToken));
            }
            catch (Exception e)
            {
                ExceptionHandler(e);
                return false;
            }
        }

        void ContinueSending()
        {
            waitForMessageTaskToken?.Cancel();
        }

        /// <summary>
        /// Archives the items, clears all stored order items, deletes the order (passing the
        /// address and clearAll), and adds it to the order history, in that order, each awaited
        /// before the next.
        /// </summary>
        async void RemoveOrder(MyOrder order, string photographerAddress = null, bool clearAll = false)
        {
            await orderRepository.ArchiveOrder(order.OrderItems);
            await orderRepository.RemoveAllOrder();
            await orderRepository.DeleteOrder(order, photographerAddress, clearAll);
            await orderRepository.AddToOrderHistory(order);
        }

        /// <summary>
        /// On Android, the thank-you popup offers to terminate the app. Elsewhere, the state and
        /// saved transfer settings are reset and the user returns to the main screen, which opens a
        /// category because of ShouldOpenCategoryAfterTransaction.
        /// </summary>
        void FinishTransaction()
        {
            var deviceInfo = Mvx.IoCProvider.Resolve<IDeviceInformation>();
            var mediaService = Mvx.IoCProvider.Resolve<IMediaService>();
            if (deviceInfo.Platform == PlatformType.Android)
            {
                ConfirmationPopup.ShowSimpleConfirmation(Translator.GetText("ThankYouForUsingApp"), mediaService.TerminateApp, BackgroundImage);
            }
            else 
            {
                ConfirmationPopup.Hide();
                State.DefaultCategory = null;
                State.ShouldOpenCategoryAfterTransaction = true;
                settingsRepository.SaveSettings("PhotographerAddress", string.Empty);
                settingsRepository.SaveSettings("TransferType", TransferType.None.ToString());
                NavigationService.Navigate<MainViewModel>();
            }
        }
    }
}
