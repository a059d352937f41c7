using System;
using System.Linq;
using System.Globalization;
using MvvmCross.Converters;
using Belvarel.DataAccess;
using Belvarel.Utils;

namespace Belvarel.Droid.Converters
{
    public class PriceListConverter : MvxValueConverter<PriceListElement[], string>
    {
        /// <summary>
        /// Column length passed to TextHelper.TextWithTabs for the price-range text on each line.
        /// </summary>
        private const int PRICE_RANGE_LENGTH = 17;

        /// <summary>
        /// Builds one line per price element: the "from-to" range, laid out by
        /// TextHelper.TextWithTabs with the price, then "€". Lines are joined with newlines. A null
        /// or empty array gives an empty string, and so does any exception.
        /// </summary>
        protected override string Convert(PriceListElement[] value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                string result = string.Empty;

                if (value != null && value.Any())
                {
                    foreach (PriceListElement i in value)
                    {
                        // A null or zero PriceTo is shown as ">". For example, PriceFrom 10 with
                        // PriceTo null gives the range "10->", and PriceTo 20 gives "10-20".
                        var priceTo = i.PriceTo == null || i.PriceTo == 0 ? ">" : i.PriceTo.ToString();
                        var priceString = $"{i.PriceFrom}-{priceTo}";

                        result += TextHelper.TextWithTabs(priceString, PRICE_RANGE_LENGTH, i.Price.ToString()) + "€" + "\n";
                    }

                    // remove last new line
                    result = result.Remove(result.Count() - 1);
                }

                return result;
            }
            catch
            {
                return string.Empty;
            }
        }
    }
}
