/*
 * Shows past orders, newest first, and lets the user copy one back into the basket. Each resume
 * replaces OrdersHistory with an empty collection, and LoadData fills it from OrderRepository,
 * setting ShowNoOrderHistory when there are no orders. Repeating an order asks for confirmation
 * only when the basket already has items. AddHistoryItemsToBasket then empties the basket, copies
 * the items whose image files still exist, reports how many were skipped, and navigates to
 * CategoryViewModel. FinishTransaction ends the session in a different way on Android than on
 * other platforms.
 */
using Belvarel.DataAccess;
using Belvarel.DataAccess.Entities;
using Belvarel.DataAccess.Repositories.Order;
using Belvarel.Interfaces;
using Belvarel.Models;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using System;
using System.Linq;

namespace Belvarel
{
    public class OrderHistoryViewModel : BelvarelBaseViewModel
    {
        /// <summary>
        /// Resolved once when the view model is created, and used only to check that each history
        /// item's image file still exists before it is copied.
        /// </summary>
        private IPictureService pictureService = Mvx.Resolve<IPictureService>();

        private OrderRepository orderRepository;
        private System.Collections.ObjectModel.ObservableCollection<HistoryOrderItem> ordersHistory;
        private bool showNoOrderHistory;
        /// <summary>
        /// Cached so that every binding reads the same command instance.
        /// </summary>
        private MvxCommand<HistoryOrderItem> onRepeatOrder;

        #region Properties

        public System.Collections.ObjectModel.ObservableCollection<HistoryOrderItem> OrdersHistory
        {
            get { return ordersHistory; }
            set
            {
                ordersHistory = value;
                RaisePropertyChanged(() => OrdersHistory);
            }
        }

        public bool ShowNoOrderHistory
        {
            get { return showNoOrderHistory; }
            set
            {
                showNoOrderHistory = value;
                RaisePropertyChanged(() => ShowNoOrderHistory);
            }
        }

        public MvxCommand<HistoryOrderItem> OnRepeatOrder
        {
            get
            {
                return onRepeatOrder ??
                    (onRepeatOrder = new MvxCommand<HistoryOrderItem>((historyOrderItem) => RepeatOrder(historyOrderItem)));
            }
        }

        #endregion

        public OrderHistoryViewModel(IMvxNavigationService navigationService) : base(navigationService)
        {
            orderRepository = new OrderRepository(BelvarelContext.Instance.DbConnection, BelvarelContext.Instance.WSUrl, BelvarelContext.Instance.WSUrlNew);
        }

        public override void OnResume(object parameter = null)
        {
            base.OnResume(parameter);
            // A new collection on every resume prevents duplicates when the screen is shown again.
            OrdersHistory = new System.Collections.ObjectModel.ObservableCollection<HistoryOrderItem>();
            LoadData();
        }

        private async void LoadData()
        {
            // The count is checked first, so the full list is fetched only when at least one order
            // exists. Otherwise the empty-state flag is set and the collection stays empty.
            if (await orderRepository.GetOrderHistoryListCount() > 0)
            {
                var dataList = await orderRepository.GetOrderHistoryList();

                // Newest orders first.
                var historyOrderList = dataList.OrderByDescending(x => x.CreatedAt);

                foreach (var order in historyOrderList)
                {
                    // Each stored order is wrapped in a HistoryOrderItem, whose OrderItems are
                    // what a repeat copies into the basket.
                    OrdersHistory.Add(new HistoryOrderItem(order));
                }

                // The collection raises its own notification for each Add; this raises one
                // property change as well, once the whole list is filled.
                RaisePropertyChanged(() => OrdersHistory);

                ShowNoOrderHistory = false;
            }
            else
            {
                ShowNoOrderHistory = true;
            }
        }

        async void RepeatOrder(HistoryOrderItem historyOrderItem)
        {
            var currentOrderList = await orderRepository.GetOrdersList();

            // When the basket is empty there is nothing to lose, so the popup is skipped and the
            // items are copied directly.
            if (currentOrderList.Count > 0)
            {
                // The button order is swapped: "Yes" fires cancelAction, which clears the basket,
                // while "No" only hides the popup.
                ConfirmationPopup.Show(
                    "Your current basket will be cleared. Do you want to continue?",
                    Translator.GetText("No"),
                    Translator.GetText("Yes"),
                    confirmAction: () => ConfirmationPopup.Hide(),
                    cancelAction: () =>
                    {
                        ConfirmationPopup.Hide();
                        AddHistoryItemsToBasket(historyOrderItem);
                    }
                );
            }
            else
            {
                AddHistoryItemsToBasket(historyOrderItem);
            }
        }

        async void AddHistoryItemsToBasket(HistoryOrderItem historyOrderItem)
        {
            // The basket is emptied before copying, so a repeated order replaces rather than
            // merges with current items.
            await orderRepository.RemoveAllOrder();

            // Counts skipped items for the message. For example, with 5 items of which 2 have
            // missing files, 3 are added and the text starts with "2 of your pictures".
            var brokenImages = 0;
            foreach (var item in historyOrderItem.OrderItems)
            {
                // Items whose image file no longer exists are skipped and counted; the rest are
                // still added.
                if (!pictureService.ImageExist(item.ImagePath))
                {
                    brokenImages += 1;
                    continue;
                }

                // Each add is awaited in turn, so the basket is complete before any navigation
                // happens.
                await orderRepository.AddOrderItem(item);
            }

            if (brokenImages > 0)
            {
                // Both buttons go on to the basket the same way, so the choice has no effect.
                ConfirmationPopup.Show($"{brokenImages} of your pictures were not added to basket, because not all images exist",
                    Translator.GetText("CancelButton"),
                    Translator.GetText("Ok"),
                    confirmAction: () => { ConfirmationPopup.Hide(); NavigationService.Navigate<CategoryViewModel>(); },
                    cancelAction: () => { ConfirmationPopup.Hide(); NavigationService.Navigate<CategoryViewModel>(); }
                );
            }
            else
            {
                // CategoryViewModel shows either the category list or one category's products,
                // depending on State.ShouldOpenCategory as last set.
                await NavigationService.Navigate<CategoryViewModel>();
            }
        }



        #region Some method

        void FinishTransaction()
        {
            // Both services are resolved at call time from the MvvmCross container rather than
            // held in fields.
            var deviceInfo = Mvx.IoCProvider.Resolve<Galnolio.MvvmCross.Core.IDeviceInformation>();
            var media = Mvx.IoCProvider.Resolve<IMediaService>();
            // On Android the app is terminated after the thank-you message; elsewhere state is
            // reset and the main screen reopens on the category list.
            if (deviceInfo.Platform == Galnolio.MvvmCross.Core.PlatformType.Android)
            {
                ConfirmationPopup.ShowSimpleConfirmation(Translator.GetText("ThankYouForUsingApp"), media.TerminateApp, backgroundImagePath: BackgroundImage);
            }
            else
            {
                ConfirmationPopup.Hide();
                // With DefaultCategory cleared, the next category list that is opened shows no
                // back button, per the CategoryViewModel constructor.
                State.DefaultCategory = null;
                State.ShouldOpenCategoryAfterTransaction = true;
                NavigationService.Navigate<MainViewModel>();
            }
        }

        #endregion
    }


}
