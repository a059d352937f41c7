/*
 * Lets the user choose between collecting the order at the shop and home delivery, shows the order
 * total as text, and saves a delivery address before moving on to payment. On each resume LoadData
 * recomputes the total from the basket held by OrderRepository, fills the address form from the
 * address stored by UserDbRepository, and restores the form's visibility from State. The
 * IsDeliveryAddressVisible setter writes State.IsShippingPriceAdded, which GetOrderPrice reads, so
 * the total has to be recomputed after the visibility changes, as OnDeliveryToHome does. Picking
 * up at the shop clears that flag and goes straight to PaymentViewModel. Accepting delivery
 * requires a complete address, stores it and then navigates the same way.
 */
using Belvarel.DataAccess;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Belvarel.Models;
using Belvarel.DataAccess.Entities;
using Belvarel.Utils;
using Belvarel.DataAccess.Repositories;
using Belvarel.DataAccess.Repositories.Order;
using MvvmCross.IoC;


namespace Belvarel
{
    /// <summary>
    /// Chooses pick-up or home delivery and shows the order total, including shipping only when
    /// home delivery is active.
    /// </summary>
    public class DeliveryViewModel : BelvarelBaseViewModel
    {
        /// <summary>
        /// The form binds to this one instance: LoadDeliveryAddress copies saved values into its
        /// fields instead of replacing it, and OnDeliveryAccept reads them back from it.
        /// </summary>
        private DeliveryAddress deliveryAddress = new DeliveryAddress();
        /// <summary>
        /// Both repositories are created once in the constructor on the shared BelvarelContext
        /// connection and reused by every load and save on this screen.
        /// </summary>
        OrderRepository orderRepository;
        UserDbRepository userRepository;

        #region Properties

        public DeliveryAddress DeliveryAddress
        {
            get { return deliveryAddress; }
            set { deliveryAddress = value; RaisePropertyChanged(() => DeliveryAddress); }
        }

        public string ShippingPrice
        {
            get
            {
                // A missing shipping price shows as 0.00.
                var price = State.Photographer.ShippingPrice.GetValueOrDefault();
                // For example, a shipping price of 5 formats as "5.00" followed by the translated
                // currency text.
                return $"{price:0.00} {Translator.GetText("Currency")}";
            }
        }

        private string sumOfOrder;
        public string SumOfOrder
        {
            get
            {
                return sumOfOrder;
            }
            set
            {
                sumOfOrder = value;
                RaisePropertyChanged(() => SumOfOrder);
            }
        }

        private bool isDeliveryAddressVisible;
        public bool IsDeliveryAddressVisible
        {
            get { return isDeliveryAddressVisible; }
            set
            {
                isDeliveryAddressVisible = value;
                // Visibility of the address form doubles as the flag that adds shipping to the
                // total, so the two never differ.
                State.IsShippingPriceAdded = value;
                RaisePropertyChanged(() => IsDeliveryAddressVisible);
            }
        }

        #endregion

        #region Commands

        public MvxCommand PickUpAtShopCommand
        {
            get
            {
                return new MvxCommand(() => OnPickUpAtShop());
            }
        }

        public MvxCommand DeliveryToHomeCommand
        {
            get
            {
                return new MvxCommand(() => OnDeliveryToHome());
            }
        }

        public MvxCommand DeliveryAcceptCommand
        {
            get
            {
                return new MvxCommand(() => OnDeliveryAccept());
            }
        }

        #endregion Commands

        public override void OnResume(object parameter = null)
        {
            base.OnResume(parameter);
            // Runs on every resume, so the total reflects any basket changes made while another
            // screen was open.
            RunInAsync(LoadData);
        }

        public DeliveryViewModel(IMvxNavigationService navigationService) : base(navigationService)
        {
            orderRepository = new OrderRepository(BelvarelContext.Instance.DbConnection, BelvarelContext.Instance.WSUrl, BelvarelContext.Instance.WSUrlNew);
            userRepository = new UserDbRepository(BelvarelContext.Instance.DbConnection);
        }

        #region Private methods

        async void LoadData()
        {
            SumOfOrder = await GetOrderPrice();
            LoadDeliveryAddress();
            // Restores the earlier choice; the total is computed before this from the flag as
            // stored in State.
            IsDeliveryAddressVisible = State.IsShippingPriceAdded;
        }

        async void OnPickUpAtShop()
        {
            // Clearing visibility also clears State.IsShippingPriceAdded, so the total on the next
            // screen excludes shipping. The total is not recomputed here because the screen is
            // being left.
            IsDeliveryAddressVisible = false;
            State.SelectedDeliveryMethod = DeliveryMethod.PickUpAtShop;
            await NavigationService.Navigate<PaymentViewModel>();
        }

        async void OnDeliveryToHome()
        {
            State.SelectedDeliveryMethod = DeliveryMethod.DeliveryToHome;
            // Toggles, so pressing home delivery twice hides the form and removes shipping again
            // while the method stays DeliveryToHome.
            IsDeliveryAddressVisible = !isDeliveryAddressVisible;
            // Recomputed after the toggle because GetOrderPrice reads the flag the setter has just
            // changed. For example, a 30.00 basket with 5.00 shipping shows 35.00 after the first
            // press and 30.00 after the second.
            SumOfOrder = await GetOrderPrice();
        }

        async void OnDeliveryAccept()
        {
            // All six address fields are required; whitespace-only values pass this check.
            if (string.IsNullOrEmpty(deliveryAddress.FirstName) ||
                string.IsNullOrEmpty(deliveryAddress.LastName) ||
                string.IsNullOrEmpty(deliveryAddress.StreetAddress) ||
                string.IsNullOrEmpty(deliveryAddress.ZipCode) ||
                string.IsNullOrEmpty(deliveryAddress.City)||
                string.IsNullOrEmpty(deliveryAddress.Country))
            {
                Notificator.ShowAlert(Translator.GetText("CompleteAllFields"));
            }
            else
            {
                UserDeliveryAddress userDeliveryAddress = new UserDeliveryAddress()
                {
                    FirstName = DeliveryAddress.FirstName,
                    LastName = DeliveryAddress.LastName,
                    StreetAddress = DeliveryAddress.StreetAddress,
                    ZipCode = DeliveryAddress.ZipCode,
                    City = DeliveryAddress.City,
                    Country = DeliveryAddress.Country
                };

                // The address is stored only after it passes validation, and LoadDeliveryAddress
                // reads it back on later visits to prefill the form.
                userRepository.AddUserDeliveryAddress(userDeliveryAddress);

                State.SelectedDeliveryMethod = DeliveryMethod.DeliveryToHome;
                await NavigationService.Navigate<PaymentViewModel>();
            }
        }



        /// <summary>
        /// Total = sum of order lines + quantity-range products, raised to the minimal order value,
        /// then shipping added. E.g. 12.00 with minimum 20.00 and shipping 5.00 gives 25.00.
        /// </summary>
        async Task<string> GetOrderPrice()
        {
            var orders = await orderRepository.GetOrdersList();
            double price = 0;

            // With no order list the price stays 0, and neither the minimum nor shipping is
            // applied, so the result is "0.00" with the currency text.
            if (orders != null)
            {
                price = orders.Sum(x => x.Sum);

                // Quantity-range products are derived from the same order entities, and their
                // total is added on top of the plain line sums.
                var products = QuantityRangeProducts.GetQuantityRangeProductsFromEntity(orders);
                price += QuantityRangeProducts.SumOfQuantityRangeProducts(products);

                // A null MinimalOrderValue means there is no minimum. A total already above the
                // minimum, such as 30.00 against 20.00, is left unchanged.
                if (State.Photographer.MinimalOrderValue != null)
                {
                    if (price < State.Photographer.MinimalOrderValue)
                    {
                        // The minimum is applied before shipping, so shipping never counts towards
                        // reaching it.
                        price = (double) State.Photographer.MinimalOrderValue;
                    }
                }

                if (State.IsShippingPriceAdded == true)
                {
                    price += State.Photographer.ShippingPrice.GetValueOrDefault();
                }
            }

            // A missing currency takes the enum's default value.
            var currency = State.Photographer.Currency.GetValueOrDefault();
            // Currency.None falls back to the translated default currency text.
            var currencyText = currency == Currency.None ? Translator.GetText("Currency") : currency.ToString();

            // Always two decimals; for example, a total of 25 becomes "25.00" followed by the
            // currency text.
            return $"{price:0.00} {currencyText}";
        }

        async void LoadDeliveryAddress()
        {
            var savedDeliveryAddress = await userRepository.GetUserDeliveryAddress();

            // With no saved address the form keeps whatever values it already holds, which is
            // empty on a first visit because the field starts as a new DeliveryAddress.
            if (savedDeliveryAddress != null)
            {
                DeliveryAddress.FirstName = savedDeliveryAddress.FirstName;
                DeliveryAddress.LastName = savedDeliveryAddress.LastName;
                DeliveryAddress.StreetAddress = savedDeliveryAddress.StreetAddress;
                DeliveryAddress.ZipCode = savedDeliveryAddress.ZipCode;
                DeliveryAddress.City = savedDeliveryAddress.City;
                DeliveryAddress.Country = savedDeliveryAddress.Country;
            }
        }

        #endregion
    }
}
