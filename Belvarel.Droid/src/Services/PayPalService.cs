/*
 * Fills a PayPal button page template from the app assets with the merchant ID, currency and
 * price, then writes it to the documents folder, and can delete it again later. Path gives a file
 * URI to that written copy.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using Android.App;
using Belvarel.DataAccess;
using Belvarel.Interfaces;
using Belvarel.Utils;

namespace Belvarel.Droid.Services
{
    public class PayPalService : IPayPalService
    {
        public const string PAY_PAL_PAYMENT_FILENAME = "payment.html";

        public string Path => "file://" + System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), PAY_PAL_PAYMENT_FILENAME);

        #region Implementation of IPayPalService

        /// <summary>
        /// Reads the template synchronously despite the async signature, so the returned task is
        /// already complete.
        /// </summary>
        public async Task<string> GetPayPalButtonContent()
        {
            string payPalHtml = null;
            using (StreamReader sr = new StreamReader(Application.Context.Assets.Open(Constants.PayPalFileName)))
            {
                payPalHtml = sr.ReadToEnd();
            }

            return payPalHtml;
        }

        public async Task SavePayPalTransactionFile(string merchantID, double price, Currency currency)
        {
            string payPalHtml = await GetPayPalButtonContent();

            payPalHtml = payPalHtml.Replace("CLIENT_ID_KEY", merchantID);

            payPalHtml = payPalHtml.Replace("ORDER_CURRENCY_KEY", currency.ToString());

            // Invariant culture with F2 gives two decimals and a dot separator on every device
            // locale, for example 12.5 becomes "12.50".
            payPalHtml = payPalHtml.Replace("ORDER_PRICE_KEY", price.ToString("F2", CultureInfo.InvariantCulture));

            string filename = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), PAY_PAL_PAYMENT_FILENAME);

            // CreateText overwrites any earlier payment file, so only the latest transaction page
            // is kept.
            using (StreamWriter writer = File.CreateText(filename))
            {
                await writer.WriteLineAsync(payPalHtml);
            }
        }

        public void DeletePayPalTransactionFile()
        {
            string filename = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), PAY_PAL_PAYMENT_FILENAME);

            // File.Delete does not throw if the file is already gone.
            File.Delete(filename);
        }

        #endregion
    }
}
