/*
 * Groups order items whose product is a quantity-range product into one QuantityRangeProduct per
 * product Id, with the item counts summed. It then prices those groups and builds popup texts for
 * groups that are over or under their maximum. Two builders do the same grouping, one from
 * OrderItem entities and one from OrderStruct wrappers. Pricing charges the product price once for
 * each started block of QuantityRangeMax items, and it writes each group's TotalPrice back onto
 * the group. The over and under checks compare counts against QuantityRangeMax only;
 * QuantityRangeMin is copied but not read in this class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Belvarel.DataAccess.Entities;
using Belvarel.Models;
using Galnolio.MvvmCross.TranslatePlugin;

namespace Belvarel.Utils
{
    class QuantityRangeProducts
    {
        internal static List<QuantityRangeProduct> GetQuantityRangeProductsFromEntity(List<OrderItem> orders)
        {
            var quantityRangeProducts = new List<QuantityRangeProduct>();
            
            // Items with no Product are skipped, as are products that are not quantity-range
            // products.
            foreach (var item in orders.Where(x => x.Product != null && x.Product.IsQuantityRangeProduct()))
            {
                // Linear lookup by product Id. The first item seen for an Id supplies the group's
                // name and price.
                var quantityRangeProduct = quantityRangeProducts.FirstOrDefault(x => x.Id == item.Product.Id);
                if (quantityRangeProduct == null)
                {
                    // A missing minimum is stored as 0.
                    var quantityRangeMin = item.Product.QuantityRangeMin.HasValue
                        ? item.Product.QuantityRangeMin.Value
                        : 0;

                    quantityRangeProducts.Add(new QuantityRangeProduct()
                    {
                        Id = item.Product.Id,
                        Name = item.Product.Name,
                        Price = item.Product.Price,
                        QuantityRangeMin = quantityRangeMin,
                        QuantityRangeMax = item.Product.QuantityRangeMax.Value,
                        CountOfOrderItemsUsingThatProduct = item.Count
                    });
                }
                else
                {
                    // Adds the item's Count, not 1, so an item with Count 3 counts as three
                    // pictures.
                    quantityRangeProduct.CountOfOrderItemsUsingThatProduct += item.Count;
                }
            }

            return quantityRangeProducts;
        }

        internal static List<QuantityRangeProduct> GetQuantityRangeProducts(List<OrderStruct> orderList)
        {
            var quantityRangeProducts = new List<QuantityRangeProduct>();

            // Same grouping as above, read through each wrapper's Order.
            foreach (var item in orderList.Where(x => x.Order.Product != null && x.Order.Product.IsQuantityRangeProduct()))
            {
                var quantityRangeProduct = quantityRangeProducts.FirstOrDefault(x => x.Id == item.Order.Product.Id);
                if (quantityRangeProduct == null)
                {
                    var quantityRangeMin = item.Order.Product.QuantityRangeMin.HasValue
                        ? item.Order.Product.QuantityRangeMin.Value
                        : 0;

                    quantityRangeProducts.Add(new QuantityRangeProduct()
                    {
                        Id = item.Order.Product.Id,
                        Name = item.Order.Product.Name,
                        Price = item.Order.Product.Price,
                        QuantityRangeMin = quantityRangeMin,
                        QuantityRangeMax = item.Order.Product.QuantityRangeMax.Value,
                        CountOfOrderItemsUsingThatProduct = item.Order.Count
                    });
                }
                else
                {
                    quantityRangeProduct.CountOfOrderItemsUsingThatProduct += item.Order.Count;
                }
            }

            return quantityRangeProducts;
        }

        internal static double SumOfQuantityRangeProducts(List<QuantityRangeProduct> quantityRangeProducts)
        {
            double sum = 0;

            foreach (var quantityRangeProduct in quantityRangeProducts)
            {
                // A count up to and including the maximum is charged a single price. For example,
                // 10 items with a maximum of 10 cost one price.
                if (quantityRangeProduct.CountOfOrderItemsUsingThatProduct <= quantityRangeProduct.QuantityRangeMax)
                {
                    quantityRangeProduct.TotalPrice = quantityRangeProduct.Price;
                }
                else
                {
                    // Only counts above the maximum go through the block calculation.
                    quantityRangeProduct.TotalPrice = GetPriceOfProduct(quantityRangeProduct);
                }

                // TotalPrice is written onto each group as a side effect, so callers can read it
                // afterwards.
                sum += quantityRangeProduct.TotalPrice;
            }

            return sum;
        }

        /// <summary>
        /// Counts how many blocks of QuantityRangeMax are needed. Example with a maximum of 10 and
        /// 25 items: factor 1 covers 10, factor 2 covers 20, factor 3 covers 30, and the loop stops
        /// at 3, so the result is 3 times the price.
        /// </summary>
        private static float GetPriceOfProduct(QuantityRangeProduct item)
        {
            var factor = 1;
            var actualMaxValue = item.QuantityRangeMax;

            while (item.CountOfOrderItemsUsingThatProduct > actualMaxValue)
            {
                factor++;
                actualMaxValue = item.QuantityRangeMax * factor;
            }

            return factor * item.Price;
        }

        internal static bool AreQuantityRangeProductsOverMaxValues(List<QuantityRangeProduct> quantityRangeProducts)
        {
            // Strictly greater, so a count equal to the maximum is not over.
            return quantityRangeProducts.Any(x => x.CountOfOrderItemsUsingThatProduct > x.QuantityRangeMax);
        }

        internal static string QuantityRangeProductsOverMaxValuesPopUpMessage(ITranslatePlugin translator, List<QuantityRangeProduct> quantityRangeProducts)
        {
            var result = string.Empty;
            var items = new List<string>();
            foreach (var product in quantityRangeProducts.Where(x => x.CountOfOrderItemsUsingThatProduct > x.QuantityRangeMax))
            {
                items.Add(product.Name);
                // The second line gives the surplus. For example, 13 items against a maximum of 10
                // asks for 3 to be removed.
                items.Add(string.Format(translator.GetText("PleaseRemovePictures"), product.CountOfOrderItemsUsingThatProduct - product.QuantityRangeMax));
            }
            // Every call returns the header line and a trailing newline, followed by a name line
            // and a remove line for each group over its maximum.
            result = translator.GetText("SelectedTooManyArticles") + Environment.NewLine + string.Join(Environment.NewLine, items) + Environment.NewLine;

            return result;
        }

        internal static bool AreQuantityRangeProductsBelowMaxValues(List<QuantityRangeProduct> quantityRangeProducts)
        {
            // Below means under QuantityRangeMax, not under QuantityRangeMin. A count equal to the
            // maximum is neither over nor below.
            return quantityRangeProducts.Any(x => x.CountOfOrderItemsUsingThatProduct < x.QuantityRangeMax);
        }

        internal static string QuantityRangeProductsBelowMaxValuesPopUpMessage(ITranslatePlugin translator, List<QuantityRangeProduct> quantityRangeProducts)
        {
            var result = string.Empty;
            var items = new List<string>();

            foreach (var product in quantityRangeProducts.Where(x => x.CountOfOrderItemsUsingThatProduct < x.QuantityRangeMax))
            {
                items.Add(product.Name);
                // Shows how many more fit. For example, 7 items against a maximum of 10 gives 3.
                items.Add(string.Format(translator.GetText("AddMorePictures"), product.QuantityRangeMax - product.CountOfOrderItemsUsingThatProduct));
            }
            result = translator.GetText("CanAddMorePictures") + Environment.NewLine + string.Join(Environment.NewLine, items) + Environment.NewLine;

            return result;
        }
    }
}
