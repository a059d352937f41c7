/*
 * Prepares and shows a PayPal payment page for the current order. When the view is shown, it
 * computes the amount to charge from the stored order items. It then asks IPayPalService to write
 * a transaction file from the photographer's PayPal account id, that amount and the currency, and
 * exposes the service's Path as PageContent. AcceptPaymentCommand records the returned order id in
 * the shared State, flags the order to be sent, and shows a success popup. A failure while
 * loading, or ErrorCommand, shows an error popup instead. Confirming either popup hides it and
 * navigates back.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Belvarel.DataAccess.Repositories.Order;
using Belvarel.Interfaces;
using MvvmCross.Commands;
using MvvmCross.Navigation;

namespace Belvarel
{
    public class PayPalViewModel : BelvarelBaseViewModel
    {
        public const string CLIENT_ID_KEY = "CLIENT_ID_KEY";
        public const string ORDER_CURRENCY_KEY = "ORDER_CURRENCY_KEY";
        public const string ORDER_PRICE_KEY = "ORDER_PRICE_KEY";

        private OrderRepository orderRepository;
        private IPayPalService payPalService;
        private string pageContent;

        public string PageContent
        {
            get => pageContent;
            set
            {
                pageContent = value;
                RaisePropertyChanged(() => PageContent);
            }
        }

        /// <summary>
        /// Each read of these properties builds a new command object; they are not cached like the
        /// commands in the model classes.
        /// </summary>
        public MvxCommand<string> AcceptPaymentCommand => new MvxCommand<string>(orderId => OnAcceptPayment(orderId));
        public MvxCommand ErrorCommand => new MvxCommand(() => OnError());

        public PayPalViewModel(IMvxNavigationService navigationService, IPayPalService payPalService) : base(navigationService)
        {
            this.payPalService = payPalService;
            // Built from the shared context's database connection and both service URLs.
            this.orderRepository = new OrderRepository(
                BelvarelContext.Instance.DbConnection,
                BelvarelContext.Instance.WSUrl,
                BelvarelContext.Instance.WSUrlNew);
        }

        public override void OnShow()
        {
            base.OnShow();

            LoadContent();
        }

        /// <summary>
        /// async void, so the try/catch here is the only handler: any exception from the price
        /// calculation or the file save becomes the error popup.
        /// </summary>
        private async void LoadContent()
        {
            try
            {
                // GetOrderPrice finishes before the save starts, since its result is an argument.
                // A null Currency is passed as 0.
                await payPalService.SavePayPalTransactionFile(
                    State.Photographer.PayPalAccountID,
                    await GetOrderPrice(),
                    State.Photographer.Currency ?? default(int));

                PageContent = payPalService.Path;
            }
            catch (Exception)
            {
                OnError();
            }
        }

        /// <summary>
        /// Example: items summing to 20 plus quantity-range prices of 15 give 35. A minimal order
        /// value of 50 raises that to 50, and shipping of 5 when enabled makes 55. A null order
        /// list returns 0, and neither the minimum nor shipping is applied.
        /// </summary>
        private async Task<double> GetOrderPrice()
        {
            var orders = await this.orderRepository.GetOrdersList();

            double sum = 0;

            if (orders != null)
            {
                sum = orders.Sum(x => x.Sum);

                var quantityRangeProducts = Utils.QuantityRangeProducts.GetQuantityRangeProductsFromEntity(orders);
                sum += Utils.QuantityRangeProducts.SumOfQuantityRangeProducts(quantityRangeProducts);

                // The minimum is applied before shipping, so shipping is always charged on top of
                // the raised amount.
                if (State.Photographer.MinimalOrderValue.HasValue)
                {
                    if (sum < State.Photographer.MinimalOrderValue.Value)
                    {
                        sum = State.Photographer.MinimalOrderValue.Value;
                    }
                }

                if (State.IsShippingPriceAdded)
                {
                    // A missing shipping price adds 0.
                    sum += State.Photographer.ShippingPrice ?? 0;
                }
            }

            return sum;
        }

        private void OnAcceptPayment(string orderId)
        {
            // State is updated before the popup appears, so it already holds the order id and send
            // flag whether or not the user confirms.
            State.NeedToSendOrder = true;
            State.PayPalOrderId = orderId;

            ConfirmationPopup.ShowSimpleConfirmation(string.Format(Translator.GetText("PaymentSuccess"), orderId), () =>
            {
                ConfirmationPopup.Hide();
                OnBackCommand.Execute();
            });
        }

        private void OnError()
        {
            ConfirmationPopup.ShowSimpleConfirmation(Translator.GetText("PaymentError"), () =>
            {
                ConfirmationPopup.Hide();
                OnBackCommand.Execute();
            });
        }
    }
}
