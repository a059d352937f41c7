/*
 * Shows the order total, lets the user pick direct, PayPal or shop payment, and uploads the order
 * with its photos. Send reads the stored order items, checks each against the current product list
 * and its local image, and registers the order on the server when no order id is stored yet. It
 * then hands off to SendCurrentOrder, which repeatedly asks the server which photos are still
 * missing and uploads them until none remain. After that it sends an optional customer message,
 * marks the order done and archives it. Both methods share the progress counter, the cancel and
 * stop flags and the token sources kept in fields; the popups re-enter the sending methods when
 * the user retries.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Belvarel.DataAccess;
using Belvarel.DataAccess.Entities;
using Belvarel.DataAccess.Repositories.Order;
using Belvarel.Interfaces;
using Belvarel.Models;
using Belvarel.Utils;
using Galnolio.MvvmCross.Core;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;

namespace Belvarel
{
    public class PaymentViewModel : BelvarelBaseViewModel
    {
        /// <summary>
        /// Percentage shown on the progress indicator. Send and SendCurrentOrder raise it by one
        /// per preparation step, and the uploads then fill the remaining 100 - progress. A retry
        /// from a popup continues from the value it already has.
        /// </summary>
        private int progress;
        /// <summary>
        /// Set true when Send starts and set false on the failure, problem and success paths.
        /// </summary>
        private bool isSending;

        /// <summary>
        /// Set by the progress indicator's cancel action. The upload loop reads it before each pass
        /// and each photo, and SendCurrentOrder resets it to false before the uploads begin.
        /// </summary>
        private bool cancelSendingOrder;
        /// <summary>
        /// Set by the first button of ShowErrorPopup, which also cancels cancellationTokenSource.
        /// The upload loop ends on it just as it does on cancelSendingOrder.
        /// </summary>
        private bool stopSendingOrder;
        /// <summary>
        /// Used by the retry actions of the popups, separately from the parameters of the same
        /// name. SendCurrentOrder empties it after a successful send.
        /// </summary>
        private string photographerAddress;

        private readonly IPictureService pictureService;
        private readonly OrderRepository orderRepository;
        private readonly DataAccess.SettingsDbRepository settingsRepository;
        private readonly DataAccess.Repositories.UserDbRepository userRepository;
        /// <summary>
        /// Created anew by each SendCurrentOrder run, and its token goes to every SendPhoto call of
        /// that run. ShowErrorPopup can cancel it.
        /// </summary>
        private CancellationTokenSource cancellationTokenSource;
        /// <summary>
        /// Ends the wait loop in SendCustomerMessage. ContinueSending cancels it, and so does the
        /// loop itself after 60 seconds.
        /// </summary>
        private CancellationTokenSource waitForMessageTaskToken;

        /// <summary>
        /// Written by LoadOrderList. The PayPal and shop handlers do nothing when it is true.
        /// </summary>
        public bool OrderIsEmpty
        {
            get => orderIsEmpty;
            set
            {
                orderIsEmpty = value;
                RaisePropertyChanged(() => OrderIsEmpty);
            }
        }

        /// <summary>
        /// Also serves LoadOrderList as a re-entry guard: a second call made while a load is
        /// running returns at once.
        /// </summary>
        public bool ShowLoading
        {
            get => showLoading;
            set
            {
                showLoading = value;
                RaisePropertyChanged(() => ShowLoading);
            }
        }

        /// <summary>
        /// Holds the formatted text built by GetOrderPrice, e.g. "13.00 " followed by the currency
        /// name.
        /// </summary>
        public string SumOfOrder
        {
            get => sumOfOrder;
            set
            {
                sumOfOrder = value;
                RaisePropertyChanged(() => SumOfOrder);
            }
        }

        /// <summary>
        /// Starts as true from its field initializer. Only LoadData changes it, and only to false.
        /// </summary>
        public bool IsShopPaymentVisible
        {
            get => isShopPaymentVisible;
            set
            {
                isShopPaymentVisible = value;
                RaisePropertyChanged(() => IsShopPaymentVisible);
            }
        }

        /// <summary>
        /// Resolves the picture service from the container. It then builds the three repositories
        /// on the shared database connection of BelvarelContext.Instance; the order repository also
        /// gets the two web service URLs.
        /// </summary>
        public PaymentViewModel(IMvxNavigationService navigationService) : base(navigationService)
        {
            pictureService = Mvx.Resolve<IPictureService>();
            orderRepository = new OrderRepository(BelvarelContext.Instance.DbConnection, BelvarelContext.Instance.WSUrl, BelvarelContext.Instance.WSUrlNew);
            settingsRepository = new DataAccess.SettingsDbRepository(BelvarelContext.Instance.DbConnection);
            userRepository = new DataAccess.Repositories.UserDbRepository(BelvarelContext.Instance.DbConnection);
        }

        /// <summary>
        /// Each getter builds a new command on every read. The handlers are async void, so
        /// executing a command returns before the handler's awaited work finishes.
        /// </summary>
        public MvxCommand DirectPaymentCommand => new MvxCommand(() => { OnDirectPayment(); });
        public MvxCommand PayPalPaymentCommand => new MvxCommand(() => { OnPayPalPayment(); });
        public MvxCommand ShopPaymentCommand => new MvxCommand(() => { OnShopPayment(); });

        /// <summary>
        /// Starts the list load and the total load through RunInAsync, then sends a pending order
        /// if State asks for one.
        /// </summary>
        public override void OnShow()
        {
            RunInAsync(LoadOrderList);
            RunInAsync(LoadData);
            // A pending order flagged in State is sent as a PayPal order. Clearing the flag keeps
            // a later show from sending it again. SendPayPalOrder is async void, so the flag is
            // cleared as soon as that method reaches its first await, not when the send ends.
            if (State.NeedToSendOrder)
            {
                SendPayPalOrder();
            }

            State.NeedToSendOrder = false;
        }

        /// <summary>
        /// Awaits the total before setting SumOfOrder. For self pickup it hides shop payment, and
        /// it never makes it visible again.
        /// </summary>
        private async void LoadData()
        {
            SumOfOrder = await GetOrderPrice();

            if (State.SelectedDeliveryMethod == DeliveryMethod.SelfPickup)
                IsShopPaymentVisible = false;
        }

        /// <summary>
        /// Formats the total with two decimals in the current culture, followed by a currency name.
        /// When the photographer's currency is null, GetValueOrDefault gives the default enum
        /// value, and the translated "Currency" text is used instead. For example, 12.5 with no
        /// currency gives "12.50 " plus that text.
        /// </summary>
        private async Task<string> GetOrderPrice()
        {
            var orderPriceDouble = await GetOrderPriceDouble();
            var currency = State.Photographer.Currency.GetValueOrDefault();
            return $"{orderPriceDouble:0.00} {(currency == default(Currency) ? Translator["Currency"] : currency.ToString())}";
        }

        /// <summary>
        /// Adds the item sums and the quantity range surcharge, raises the result to the
        /// photographer's minimal order value, and only then adds shipping, so shipping is never
        /// absorbed by the minimum. Example: items 8, range 0, minimum 10 gives 10; with shipping 3
        /// selected the total is 13. A null item list returns 0, with no minimum or shipping
        /// applied.
        /// </summary>
        private async Task<double> GetOrderPriceDouble()
        {
            List<OrderItem> orderItems = await orderRepository.GetOrdersList();
            double summary = 0;
            if (orderItems != null)
            {
                summary = orderItems.Sum(x => x.Sum);

                List<QuantityRangeProduct> productQuantityRangeList = QuantityRangeProducts.GetQuantityRangeProductsFromEntity(orderItems);
                summary += QuantityRangeProducts.SumOfQuantityRangeProducts(productQuantityRangeList);

                if (State.Photographer.MinimalOrderValue.HasValue)
                {
                    if (summary < State.Photographer.MinimalOrderValue.Value)
                    {
                        summary = State.Photographer.MinimalOrderValue.Value;
                    }
                }

                if (State.IsShippingPriceAdded)
                {
                    summary += State.Photographer.ShippingPrice ?? 0;
                }
            }

            return summary;
        }

        /// <summary>
        /// Navigates straight to the summary. It sets no payment method and runs no connection or
        /// empty-order check.
        /// </summary>
        private async void OnDirectPayment()
        {
            await NavigationService.Navigate<PaymentSummaryViewModel>();
        }

        /// <summary>
        /// The checks run in order: no network shows an alert, an empty order returns silently, and
        /// a missing PayPal account id shows an alert. Only when all pass is PayPal recorded as the
        /// method and its view opened.
        /// </summary>
        private async void OnPayPalPayment()
        {
            if (!Reachability.CheckNetworkConnection())
            {
                Notificator.ShowAlert(Translator["PasswordNoConnectionError"]);
                return;
            }

            if (OrderIsEmpty)
                return;

            if (string.IsNullOrEmpty(State.Photographer.PayPalAccountID))
            {
                Notificator.ShowAlert(Translator["NoPayPalID"]);
                return;
            }

            State.PaymentMethod = PaymentMethod.PayPal;
            await NavigationService.Navigate<PayPalViewModel>();
        }

        /// <summary>
        /// The method is set to Shop before any check, so an empty order still changes
        /// State.PaymentMethod while nothing else happens.
        /// </summary>
        private async void OnShopPayment()
        {
            State.PaymentMethod = PaymentMethod.Shop;
            // A non-empty order is sent at once only on Wi-Fi with internet; otherwise it goes to
            // the choice of transfer method.
            if (!OrderIsEmpty && IsWiFiConnectionActive())
            {
                await Send(PaymentMethod.Shop);
            }
            else if (!OrderIsEmpty)
            {
                await NavigationService.Navigate<TransferMethodViewModel>();
            }
        }

        /// <summary>
        /// The Wi-Fi branch sends without looking at OrderIsEmpty. Only the fallback to the
        /// transfer choice needs a non-empty order.
        /// </summary>
        private async void SendPayPalOrder()
        {
            State.PaymentMethod = PaymentMethod.PayPal;

            if (IsWiFiConnectionActive())
            {
                await Send(PaymentMethod.PayPal);
            }
            else if (!OrderIsEmpty)
            {
                await NavigationService.Navigate<TransferMethodViewModel>();
            }
        }

        /// <summary>
        /// True only when both a Wi-Fi connection and network reachability are reported.
        /// </summary>
        private bool IsWiFiConnectionActive()
        {
            bool isWiFi = Reachability.CheckWifiConnection();
            bool isInternetConnection = Reachability.CheckNetworkConnection();
            return isWiFi && isInternetConnection;
        }

        /// <summary>
        /// Fetches fresh photographer data by token; a null State.Photographer passes a null token.
        /// A null result or an inactive subscription both count as no valid subscription.
        /// </summary>
        private async Task<bool> CheckSubscription()
        {
            var photographer = await PhotographerManager.GetPhotographerData(State.Photographer?.Token);

            if (photographer == null || photographer.SubscriptionIsInactive)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds the OrderInfo for the server from State and the stored items, checks each item,
        /// and registers the order if it has no id. It then starts SendCurrentOrder without
        /// awaiting it. Its early returns are: subscription ended, a changed price, a failed
        /// registration, and removed images or products. Exceptions thrown here are shown through
        /// ExceptionHandler.
        /// </summary>
        private async Task Send(PaymentMethod paymentMethod, string photographerAddress = null)
        {
            try
            {
                // The indicator opens with custom message entry visible. SendCustomerMessage later
                // reads whatever the user typed from ProgressIndicator.CustomMessage.
                progress = 0;
                ProgressIndicator.Show();
                ProgressIndicator.SetTransferToUpload();
                ProgressIndicator.SetPercentage(progress);
                ProgressIndicator.IsCustomMessageEnteringVisible = true;

                isSending = true;

                bool isWiFi = Reachability.CheckWifiConnection();
                bool isInternetConnection = Reachability.CheckNetworkConnection();

                ProgressIndicator.SetPercentage(++progress);

                if (!(await CheckSubscription()))
                {
                    await NavigationService.Navigate<EndOfSubscriptionViewModel>();
                    return;
                }

                ProgressIndicator.SetPercentage(++progress);

                bool productNotExistFlag = false;
                bool imageNotExistFlag = false;

                // Splits the user name at the first space only. "Anna Maria Lee" gives first name
                // "Anna" and last name "Maria Lee". A single word such as "Anna" is used for both
                // names.
                var userData = State.UserName.Split(new char[] { ' ' }, 2);

                string firstName = userData[0];
                string lastName = userData.Length > 1 && !string.IsNullOrEmpty(userData[1]) ? userData[1] : firstName;
                var originalUserToken = await PhotographerManager.GetOriginalUserEnteredToken();

                OrderInfo data = new OrderInfo
                {
                    FirstName = firstName,
                    LastName = lastName,
                    Phone = State.UserPhone,
                    PaymentMethod = paymentMethod,
                    IsShippingChoosen = State.IsShippingPriceAdded,
                    OrderItemCollection = new List<OrderInfo.ProductInfo>(),
                    OriginalUserToken = originalUserToken,
                    PayPalOrderId = State.PayPalOrderId,
                   Email = State.UserEmail
                };

                // For self pickup, the stored delivery address replaces the names and the address
                // fields. If no address is stored, every one of these fields becomes null,
                // including the names split above.
                if (State.SelectedDeliveryMethod == DeliveryMethod.SelfPickup)
                {
                    var userDeliveryAddress = await userRepository.GetUserDeliveryAddress();
                    data.FirstName = userDeliveryAddress?.FirstName;
                    data.LastName = userDeliveryAddress?.LastName;
                    data.StreetAddress = userDeliveryAddress?.StreetAddress;
                    data.ZipCode = userDeliveryAddress?.ZipCode;
                    data.City = userDeliveryAddress?.City;
                    data.Country = userDeliveryAddress?.Country;
                }

                // The locally saved server order. Whether its OrderId is set decides if the order
                // must be registered below.
                MyOrder order = await orderRepository.GetMyOrder();

                ProgressIndicator.SetPercentage(++progress);

                List<OrderItem> orders = await orderRepository.GetOrdersList();

                ProgressIndicator.SetPercentage(++progress);

                List<Product> products = await PhotographerManager.GetProducts();

                ProgressIndicator.SetPercentage(++progress);

                // Items whose product no longer exists or whose image file is gone are removed
                // from storage with their files and flagged, and the loop continues. A price
                // difference stops the whole send. Every remaining item becomes a ProductInfo
                // entry.
                foreach (OrderItem orderItem in orders)
                {
                    Product product = products.Find(delegate (Product x) { return x.Id == orderItem.Product.Id; });
                    if (product == null)
                    {
                        StaticEventHandler("Product is no exist", "Product name: " + orderItem.Product.Name);

                        await orderRepository.RemoveOrderItem(orderItem);
                        Mvx.IoCProvider.Resolve<IFileService>().ToRemoveSelectedItemByPath(orderItem.ImagePath);

                        productNotExistFlag = true;
                        continue;
                    }
                    else
                    {
                        // Prices are doubles, so they are compared with a 0.001 tolerance. For
                        // example, 4.99 against 4.9900001 passes, while 4.99 against 5.49 updates
                        // every stored order to the current prices. It then shows the price change
                        // popup, whose action goes back, and returns without sending.
                        if (Math.Abs(product.Price - orderItem.Product.Price) > 0.001)
                        {
                            orderRepository.UpdateAllOrders(orders, products);

                            ProgressIndicator.Hide();

                            ConfirmationPopup.ShowSimpleConfirmation(Translator["PriceIsChanges"],
                                () =>
                                {
                                    ConfirmationPopup.Hide();
                                    OnBackCommand.Execute();
                                }, BackgroundImage);

                            StaticEventHandler("Product price is changed");
                            return;
                        }
                    }

                    if (!pictureService.ImageExist(orderItem.ImagePath))
                    {
                        StaticEventHandler("The photo at path no exist", "Path: " + orderItem.ImagePath);

                        await orderRepository.RemoveOrderItem(orderItem);
                        Mvx.IoCProvider.Resolve<IFileService>().ToRemoveSelectedItemByPath(orderItem.ImagePath);

                        imageNotExistFlag = true;
                        continue;
                    }

                    if (String.IsNullOrEmpty(orderItem.FileName))
                    {
                        // Seconds since 1970 in UTC and the item's id make the generated file name,
                        // e.g. 1700000000_3.jpg, so two items in the same second differ.
                        int timestamp = (int)DateTime.UtcNow.Subtract(new DateTime(1970, 1, 1)).TotalSeconds;
                        orderItem.FileName = timestamp.ToString() + "_" + orderItem.Id + ".jpg";
                    }

                    // Name carries the local image path. SendCurrentOrder uses it to match gallery
                    // items and to load the image bytes. Attributes is null when the item has no
                    // attribute details.
                    OrderInfo.ProductInfo productInfo = new OrderInfo.ProductInfo
                    {
                        ProductId = orderItem.ProductId,
                        Name = orderItem.ImagePath,
                        Quantity = orderItem.Count,
                        FileName = orderItem.FileName,
                        CategoryId = orderItem.CategoryId,
                        Attributes = orderItem.AttributeDetails?.Select(x => x.Id).ToList(),
                        Price = orderItem.BasePrice
                    };

                    if (productInfo.Quantity <= 0 && string.IsNullOrEmpty(productInfo.FileName))
                    {
                        StaticEventHandler("Order is incorect", $"Id: {orderItem.ProductId}, Filename: {orderItem.FileName})");
                        continue;
                    }

                    data.OrderItemCollection.Add(productInfo);
                }

                ProgressIndicator.SetPercentage(++progress);

                // Registration only happens when no order is stored or the stored one has no id;
                // an already registered order goes straight to the checks below. It runs before
                // the removed-image and removed-product checks, so those popups appear after the
                // order is registered.
                if (order == null || order.OrderId == null)
                {
                    await WaitForInternetConnectionIsOn();

                    Response response = await orderRepository.SendOrderInfo(data, State.Photographer.Token, photographerAddress);

                    ProgressIndicator.SetPercentage(++progress);

                    // On failure the count in the message is empty. Yes runs Send again with the
                    // photographerAddress field rather than this call's parameter, and that retry
                    // is not awaited.
                    if (response == null || response.Data == null)
                    {
                        isSending = false;

                        ProgressIndicator.Hide();

                        ConfirmationPopup.Show(string.Format(Translator["ProblemUpload"], ""), Translator["No"], Translator["Yes"], () =>
                        {
                            ConfirmationPopup.Hide();
                        }, () =>
                        {
                            ConfirmationPopup.Hide();
                            Send(paymentMethod, this.photographerAddress);
                        });
                        return;
                    }
                    else
                    {
                        // Saving the returned order stores its OrderId, so later retries skip
                        // registration.
                        order = response.Data as MyOrder;
                        await orderRepository.SaveMyOrder(order);
                        // Cleared once the order is registered, so a retry of Send still carries it.
                        State.PayPalOrderId = null;
                    }
                }

                // Removed images are reported before removed products. Either popup goes back
                // instead of uploading.
                if (imageNotExistFlag)
                {
                    isSending = false;
                    ProgressIndicator.Hide();

                    ConfirmationPopup.ShowSimpleConfirmation(Translator["PictureProblem"], () =>
                    {
                        ConfirmationPopup.Hide();
                        OnBackCommand.Execute();
                    }, BackgroundImage);
                    return;
                }

                if (productNotExistFlag)
                {
                    isSending = false;
                    ProgressIndicator.Hide();

                    ConfirmationPopup.ShowSimpleConfirmation(Translator["ProductNotExist"], () =>
                    {
                        ConfirmationPopup.Hide();
                        OnBackCommand.Execute();
                    }, BackgroundImage);
                    return;
                }
                // Reaching this point means no item was removed, so the list fetched above matches
                // the stored items. SendCurrentOrder uses it to find gallery items, and
                // RemoveOrder archives it.
                order.OrderItems = orders;

                // Not awaited; exceptions inside SendCurrentOrder are handled by its own catch,
                // not by the one here.
                SendCurrentOrder(order, products, photographerAddress);
            }
            catch (Exception ex)
            {
                isSending = false;
                ProgressIndicator.Hide();
                ExceptionHandler(ex);
            }
        }

        /// <summary>
        /// Persists the address and transfer type, asks the server which photos of the order are
        /// missing, and uploads them pass after pass until the server reports none. It then sends
        /// the customer message, marks the order done and cleans up locally. The problem popup
        /// calls it again with products set to null.
        /// </summary>
        private async void SendCurrentOrder(MyOrder order, List<Product> products, string photographerAddress)
        {
            try
            {
                cancellationTokenSource = new CancellationTokenSource();

                // Saved at the start of every run; FinishTransaction resets them to empty and
                // None.
                settingsRepository.SaveSettings("PhotographerAddress", photographerAddress);
                settingsRepository.SaveSettings("TransferType", State.ChoosenTransfer.ToString());

                Response response = null;
                // Starts empty, so a failure before the server answers shows "0" as the count in
                // the problem popup.
                List<OrderInfo.ProductInfo> productInfoList = new List<OrderInfo.ProductInfo>();

                // When the wait for a connection reports false, the timer popup loops. A true
                // answer ends the attempt with the problem popup; otherwise the missing list is
                // requested again until a response reports success.
                if (await WaitForInternetConnectionIsOn())
                {
                    response = await orderRepository.GetMissingPhotos(order, photographerAddress);
                }
                else
                {
                    while (true)
                    {
                        bool result = await TimerPopup.Show(string.Format(Translator["NoInternetRepeatAction"], 30), Translator["Retry"], Translator["CancelButton"], 30);

                        if (result)
                        {
                            ShowProblemPopup(order, productInfoList?.Count.ToString() ?? "");
                            return;
                        }

                        response = await orderRepository.GetMissingPhotos(order, photographerAddress);
                        if (response != null && response.Success)
                        {
                            break;
                        }
                    }
                }

                if (response == null || !response.Success)
                {
                    ShowProblemPopup(order, productInfoList?.Count.ToString() ?? "");
                    return;
                }
                // Null when Data is not a list of ProductInfo. The loop below treats null as "ask
                // again".
                productInfoList = response.Data as List<OrderInfo.ProductInfo>;

                ProgressIndicator.SetPercentage(++progress);

                // Null when called from the problem popup's retry, so the product list is fetched
                // again.
                if (products == null)
                {
                    products = await PhotographerManager.GetProducts();
                }

                ProgressIndicator.SetPercentage(++progress);

                // count is a float so that count / countMax is not integer division.
                float count = 0;
                int countMax = productInfoList == null ? 0 : productInfoList.Count;

                cancelSendingOrder = false;
                stopSendingOrder = false;

                // The indicator is shown again, now cancelable; its cancel action only sets
                // cancelSendingOrder, which is checked between photos.
                ProgressIndicator.Show();
                ProgressIndicator.SetTransferToUpload();
                ProgressIndicator.IsCancelable = true;
                ProgressIndicator.CancelAction = CancelSendingOrder;
                // countMax is zero when the server reports nothing missing; the uploads then add nothing.
                ProgressIndicator.SetPercentage(progress + (countMax == 0 ? 0 : (int)(count / countMax * (100 - progress))));

                bool isRepeating = true;
                // isRepeating keeps the loop alive while photos are missing or the list is null, until
                // the server confirms a count of zero, a pass sends none of the missing photos, or a
                // cancel or stop flag ends it.
                while ((productInfoList == null || productInfoList.Count > 0) && isRepeating)
                {
                    if (cancelSendingOrder || stopSendingOrder)
                    {
                        isRepeating = false;
                        break;
                    }

                    // With a null list nothing is uploaded in this pass; the server is simply
                    // asked again below.
                    if (productInfoList != null)
                    {
                        // Counts the photos uploaded successfully in this pass.
                        int i = 0;
                        foreach (OrderInfo.ProductInfo productInfo in productInfoList)
                        {
                            if (cancelSendingOrder || stopSendingOrder)
                            {
                                StaticEventHandler("Sending canceled");

                                isRepeating = false;
                                break;
                            }

                            // When the network drops mid-pass, it waits, then keeps showing the
                            // timer popup while the user does not stop and the network is still
                            // down. Stopping ends only this pass; the server is still asked for
                            // the missing list afterwards.
                            if (!Reachability.CheckNetworkConnection())
                            {
                                bool stopedByUser = false;
                                await WaitForInternetConnectionIsOn();
                                while (true)
                                {
                                    stopedByUser = await TimerPopup.Show(string.Format(Translator["NoInternetRepeatAction"], 30), Translator["Retry"], Translator["CancelButton"], 30);
                                    if (!stopedByUser && !Reachability.CheckNetworkConnection())
                                    {
                                        continue;
                                    }
                                    break;
                                }
                                if (stopedByUser)
                                {
                                    StaticEventHandler("No Internet Connection - stoped by user");
                                    break;
                                }
                            }

                            // Photos whose product is unknown are skipped without being counted,
                            // so they stay on the server's missing list.
                            Product product = products.Find(delegate (Product x) { return x.Id == productInfo.ProductId; });
                            if (product == null)
                            {
                                continue;
                            }
                            int size = product.Size;

                            // Items that came from the gallery with the same path are read through
                            // GetGalleryImage; all others through GetImage. Both use the product's
                            // size.
                            OrderItem orderItem = order?.OrderItems?.FirstOrDefault(x =>
                                    x.IsFromGallery && x.ImagePath == productInfo.Name);

                            byte[] image = null;
                            if (orderItem != null)
                            {
                                image = await pictureService.GetGalleryImage(productInfo.Name, size, State.IsLoggedDemoAccount);
                            }
                            else
                            {
                                image = await pictureService.GetImage(productInfo.Name, size, State.IsLoggedDemoAccount);
                            }

                            if (image == null)
                            {
                                continue;
                            }

                            ProgressIndicator.FileName = productInfo.FileName;

                            await WaitForInternetConnectionIsOn();

                            bool result = await orderRepository.SendPhoto(order, productInfo, image, cancellationTokenSource.Token, photographerAddress);

                            // Zeroes the image bytes once the upload call returns, whether it
                            // succeeded or not.
                            Array.Clear(image, 0, image.Length);

                            // Only successful uploads count. Example: progress 9, 2 of 4 photos
                            // sent gives 9 + (int)(0.5 * 91) = 54. Failed photos remain missing
                            // and come back in the next list.
                            if (result)
                            {
                                count++;
                                i++;

                                ProgressIndicator.SetPercentage(progress + (int)(count / countMax * (100 - progress)));
                            }

                            image = null;
                        }

                        // Photos that cannot be read or have no product would be asked for forever.
                        if (i == 0 && productInfoList.Count > 0)
                        {
                            isRepeating = false;
                        }
                    }

                    // Asks for the missing list again with the same retry logic as at the start,
                    // but a stop here also logs the response's code and error details.
                    if (await WaitForInternetConnectionIsOn())
                    {
                        response = await orderRepository.GetMissingPhotos(order, photographerAddress);
                    }
                    else
                    {
                        while (true)
                        {
                            bool answer = await TimerPopup.Show(string.Format(Translator["NoInternetRepeatAction"], 30), Translator["Retry"], Translator["CancelButton"], 30);
                            if (answer)
                            {
                                StaticEventHandler("During the transfer error has occurred and images were not uploaded.",
                                $"Count: {productInfoList?.Count.ToString() ?? ""}, Code: {response?.Code}",
                                response?.ErrorMessage,
                                response?.ErrorCode);

                                ShowProblemPopup(order, productInfoList?.Count.ToString() ?? "");
                                return;
                            }

                            response = await orderRepository.GetMissingPhotos(order, photographerAddress);

                            if (response == null || !response.Success)
                            {
                                continue;
                            }
                            break;
                        }
                    }

                    if (response == null || !response.Success)
                    {
                        StaticEventHandler("During the transfer error has occurred and images were not uploaded.",
                            $"Count: {productInfoList?.Count.ToString() ?? ""}, Code: {response?.Code}",
                            response?.ErrorMessage,
                            response?.ErrorCode);

                        ShowProblemPopup(order, productInfoList?.Count.ToString() ?? "");
                        return;
                    }

                    // A null list with no network shows the Wi-Fi popup. Its first button sets
                    // stopSendingOrder, which ends the loop on the next pass.
                    productInfoList = response.Data as List<OrderInfo.ProductInfo>;

                    if (productInfoList == null && !Reachability.CheckNetworkConnection())
                    {
                        ShowLogIntoWifiPopup(false);
                    }

                    // An empty list means every photo has arrived, so the loop ends.
                    if (productInfoList != null && productInfoList.Count <= 0)
                    {
                        isRepeating = false;
                    }
                }

                // A message is sent only when the user typed a non-blank one. A failed send still
                // lets the order be marked done, but it leads to the problem popup.
                bool errorMessageSending = false;

                if (!String.IsNullOrWhiteSpace(ProgressIndicator.CustomMessage))
                {
                    await WaitForInternetConnectionIsOn();

                    if (await SendCustomerMessage(order.OrderId) == false)
                    {
                        errorMessageSending = true;
                    }
                }

                await WaitForInternetConnectionIsOn();
                // Marked done only when no photo is missing any more.
                if (productInfoList != null && productInfoList.Count == 0)
                {
                    await orderRepository.SendOrderDone(order.OrderId);
                }

                ProgressIndicator.Hide();
                // Success needs an empty missing list and no message failure; any other outcome
                // shows the problem popup so the user can retry.
                if (productInfoList != null && productInfoList.Count == 0 && !errorMessageSending)
                {
                    // For each stored order item, the first image in State.Images with the same
                    // path has its Orders list cleared.
                    if (State.Images != null)
                    {
                        List<LocalImage> images = State.Images;
                        var allOrders = await this.orderRepository.GetOrdersList();
                        foreach (var orderItem in allOrders)
                        {
                            for (int i = 0; i < State.Images.Count; i++)
                            {
                                LocalImage image = images.FirstOrDefault(x => x.ImagePath == orderItem.ImagePath);
                                if (image != null)
                                {
                                    image.Orders.Clear();
                                    break;
                                }
                            }
                        }
                        images = null;
                    }

                    // Resets the sending state and the chosen transfer. RemoveOrder is async void
                    // and not awaited, so the archive and removal may still be running while the
                    // popup is shown.
                    isSending = false;
                    this.photographerAddress = String.Empty;
                    this.State.ChoosenTransfer = TransferType.None;
                    RemoveOrder(order, photographerAddress);

                    string sentSuccesfullMessage = Translator["SentSuccesfull"];

                    string sentSuccesfullMessage2 = Translator["SentSuccesfull#2"];

                    // The default photographer token gets its own success title and message.
                    if (State.Photographer.Token.Equals(Constants.PhotographerDefaultToken))
                    {
                        sentSuccesfullMessage = Translator["SentSuccesfullTitleDefaultToken"];             // default token
                        sentSuccesfullMessage2 = Translator["SentSuccesfullMessageDefaultToken"];         // default token
                    }

                    // Confirming the success popup runs FinishTransaction.
                    ConfirmationPopup.ShowSimpleConfirmation(sentSuccesfullMessage, sentSuccesfullMessage2, () => { FinishTransaction(); }, State.Photographer, BackgroundImage);
                }
                else
                {
                    ShowProblemPopup(order, productInfoList?.Count.ToString() ?? "");
                }
                response = null;
                productInfoList = null;
            }
            catch (Exception ex)
            {
                // Logs the exception before hiding the indicator and handing it to
                // ExceptionHandler.
                StaticEventHandler("Sending reached exception", null, null, null, ex);
                isSending = false;
                ProgressIndicator.Hide();
                ExceptionHandler(ex);
            }
        }

        /// <summary>
        /// Archives the items first, then removes all local order items, deletes the order and adds
        /// it to the history; the items are archived before removal. The only caller leaves
        /// clearAll false.
        /// </summary>
        private async void RemoveOrder(MyOrder order, string photographerAddress = null, bool clearAll = false)
        {
            await orderRepository.ArchiveOrder(order.OrderItems);
            await orderRepository.RemoveAllOrder();
            await orderRepository.DeleteOrder(order, photographerAddress, clearAll);
            await orderRepository.AddToOrderHistory(order);
        }

        /// <summary>
        /// Shows 99% and a continue button, then waits until the user presses continue or 60
        /// seconds pass. Only after that is the message read and sent, so edits made during the
        /// wait are included. Returns false when the send throws.
        /// </summary>
        private async Task<bool> SendCustomerMessage(string orderId)
        {
            ProgressIndicator.SetPercentage(99);

            ProgressIndicator.IsContinue = true;
            ProgressIndicator.ContinueAction = ContinueSending;

            // Cancels any earlier wait before replacing its token source.
            if (waitForMessageTaskToken != null)
            {
                waitForMessageTaskToken.Cancel();
            }

            waitForMessageTaskToken = new CancellationTokenSource();
            Stopwatch stopWatch = new Stopwatch();
            stopWatch.Start();
            // Task.Delay ignores the token, so a press of continue ends the wait at the next
            // one-second check. For example, a press at 4.3 seconds ends it at about 5 seconds.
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
                }
                while (!waitForMessageTaskToken.IsCancellationRequested);
            }, waitForMessageTaskToken.Token);

            try
            {
                string message = ProgressIndicator.CustomMessage;
                await WaitForInternetConnectionIsOn();
                return await orderRepository.SendCustomerMessage(message, orderId);
            }
            catch (Exception ex)
            {
                ExceptionHandler(ex);
                return false;
            }
        }

        /// <summary>
        /// Cancels the wait token so SendCustomerMessage stops waiting and sends the message.
        /// </summary>
        private void ContinueSending()
        {
            if (waitForMessageTaskToken != null)
            {
                waitForMessageTaskToken.Cancel();
            }
        }

        /// <summary>
        /// Only sets the flag; an upload already in progress finishes, and the loop stops before
        /// the next photo.
        /// </summary>
        private void CancelSendingOrder()
        {
            cancelSendingOrder = true;
        }

        /// <summary>
        /// Chooses between the two texts; the shown callers pass false.
        /// </summary>
        private void ShowLogIntoWifiPopup(bool direct)
        {
            ShowErrorPopup(direct ? Translator["LogIntoPhotographerNetwork"] : Translator["LogIntoWiFi"]);
        }

        /// <summary>
        /// The count fills the placeholder in the upload problem text. Yes runs SendCurrentOrder
        /// again with null products, so they are refetched, and with the photographerAddress field.
        /// </summary>
        private void ShowProblemPopup(MyOrder order, string count)
        {
            ConfirmationPopup.Show(string.Format(Translator["ProblemUpload"], count), Translator["No"], Translator["Yes"], () =>
            {
                ConfirmationPopup.Hide();
            }, () =>
            {
                ConfirmationPopup.Hide();
                SendCurrentOrder(order, null, photographerAddress);
            });
        }

        /// <summary>
        /// The first button stops the upload loop and cancels the upload token. Retry only hides
        /// the popup, and the loop carries on.
        /// </summary>
        private void ShowErrorPopup(string message)
        {
            ConfirmationPopup.Show(message, Translator["BackToPrevious"], Translator["Retry"], () =>
            {
                stopSendingOrder = true;

                if (cancellationTokenSource != null)
                {
                    cancellationTokenSource.Cancel();
                }
                ConfirmationPopup.Hide();

            }, () =>
            {
                ConfirmationPopup.Hide();
            });
        }

        /// <summary>
        /// ShowLoading is set before the await, so overlapping calls return at once. If loading
        /// throws, OrderIsEmpty keeps its previous value and ShowLoading is still reset afterwards.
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
                // A null list counts as empty, the same as zero items.
                OrderIsEmpty = (orders == null || orders.Count == 0);
            }
            catch (Exception ex)
            {
                ExceptionHandler(ex);
            }

            ShowLoading = false;
        }

        /// <summary>
        /// On iOS it shows a thank-you popup whose action terminates the app, and the saved
        /// settings are not reset. On other platforms it resets the category state, clears the
        /// saved address and transfer type, and opens the main view.
        /// </summary>
        private void FinishTransaction()
        {
            var deviceInformation = Mvx.IoCProvider.Resolve<IDeviceInformation>();
            var mediaService = Mvx.IoCProvider.Resolve<IMediaService>();
            if (deviceInformation.Platform == PlatformType.iOS)
            {
                ConfirmationPopup.ShowSimpleConfirmation(Translator["ThankYouForUsingApp"], mediaService.TerminateApp, BackgroundImage);
                return;
            }

            State.DefaultCategory = null;

            // Set together with the null default category before navigating to the main view.
            State.ShouldOpenCategoryAfterTransaction = true;

            ConfirmationPopup.Hide();
            settingsRepository.SaveSettings("PhotographerAddress", string.Empty);
            settingsRepository.SaveSettings("TransferType", TransferType.None.ToString());
            NavigationService.Navigate<MainViewModel>();
        }

        private string sumOfOrder;
        /// <summary>
        /// Shop payment starts visible; LoadData hides it for self pickup.
        /// </summary>
        private bool isShopPaymentVisible = true;
        private bool orderIsEmpty;
        private bool showLoading;
    }
}
