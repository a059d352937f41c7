/*
 * Binds one local image to one product for ordering. It looks up the image's order for that
 * product, derives the count and a formatted price from it, and forwards add and remove taps to
 * the owner's callbacks with itself as the argument.
 */
using System;
using System.Linq;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using Belvarel.DataAccess;
using Belvarel.DataAccess.Entities;
using System.Globalization;

namespace Belvarel
{
    public class LocalImageFacade : MvxNotifyPropertyChanged
    {
        private System.Action<LocalImageFacade> addAction;
        private System.Action<LocalImageFacade> removeAction;

        public LocalImage LocalImage { get; set; }
        public Product Product { get; set; }

        public OrderItem Order
        {
            get
            {
                // Finds the first order line of this image whose ProductId matches the product.
                // The result is null when the image has no order for it.
                return LocalImage.Orders.FirstOrDefault(x => x.ProductId == Product.Id);
            }
        }

        public int Count
        {
            get
            {
                // An image with no order for this product counts as 0.
                if (Order != null)
                {
                    return Order.Count;
                }
                else
                    return 0;
            }
        }

        public string TotalPrice
        {
            get
            {
                // Uses invariant culture with two decimals. For example, a price of 2.5 with a
                // count of 3 gives "7.50 €".
                return (this.Product.Price * Count).ToString("F2", CultureInfo.InvariantCulture) + " " + "€";
            }
        }

        public MvxCommand AddCommand { get; private set; }
        public MvxCommand RemoveCommand { get; private set; }

        public LocalImageFacade(LocalImage image, Product product, System.Action<LocalImageFacade> addAction, System.Action<LocalImageFacade> removeAction)
        {
            this.LocalImage = image;
            this.Product = product;
            this.addAction = addAction;
            // The callbacks receive this facade, so the owner can change LocalImage.Orders and
            // then call RefreshData.
            this.AddCommand = new MvxCommand(OnAdd);
            this.removeAction = removeAction;
            this.RemoveCommand = new MvxCommand(OnRemove);
        }

        void OnRemove()
        {
            if (removeAction != null)
                removeAction(this);
        }

        void OnAdd()
        {
            if (addAction != null)
                addAction(this);
        }

        /// <summary>
        /// Count and TotalPrice are computed and have no setters, so the owner must call this after
        /// changing orders or bound views keep showing the old values.
        /// </summary>
        public void RefreshData()
        {
            this.RaisePropertyChanged(() => Count);
            this.RaisePropertyChanged(() => TotalPrice);
        }
    }
}
