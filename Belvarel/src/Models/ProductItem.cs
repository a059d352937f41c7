/*
 * Presents one product for the current picture, with a count stepper and formatted prices. The
 * count stays between 0 and 999 and is written to a linked order item. That item is created on the
 * first change from the picture in State.SelectedImage and saved through a new order repository.
 * The same count is then copied into the matching order in the cached image groups in State, so
 * the gallery shows it without a reload. Navigating to the carousel first records the product id
 * in State.
 */
using System;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using Belvarel.DataAccess;
using Galnolio.MvvmCross.TranslatePlugin;
using MvvmCross;
using MvvmCross.Localization;
using Belvarel.DataAccess.Entities;
using Belvarel.DataAccess.Repositories.Order;
using System.Linq;

namespace Belvarel.Models
{
    public class ProductItem : MvxNotifyPropertyChanged
    {
        /// <summary>
        /// Both services are resolved from the MvvmCross container at construction, so they must be
        /// registered before any item is built.
        /// </summary>
        private ITranslatePlugin Translator = Mvx.Resolve<ITranslatePlugin>();
        private ViewState State = Mvx.Resolve<ViewState>();
        private int count;
        public Product Product { get; set; }
        public OrderItem ProductOrderItem { get; set; }
        public int Count
        {
            get
            {
                return count;
            }
            set
            {
                // A value outside 0 to 999 is dropped and the old count kept, but the change
                // notice is still raised.
                if (value >= 0 && value <= 999)
                {
                    count = value;
                }
                RaisePropertyChanged(() => Count);
            }
        }
        public string Price
        {
            get
            {
                return string.Format("{0} {1}", Product.Price, Translator.GetText("Currency"));
            }
        }
        public string SumaryPrice
        {
            get
            {
                if (ProductOrderItem != null)
                {
                    // Unlike Price, this has no space before the currency: a price of 5 with 3
                    // ordered gives 15 followed directly by the currency text.
                    return string.Format("{0}{1}", Product.Price * ProductOrderItem.Count, Translator.GetText("Currency"));
                }
                else
                {
                    return string.Format("0{0}", Translator.GetText("Currency"));
                }
            }
        }
        
        public bool ShowNoPhoto
        {
            get
            {
                return Product.ImageEntity == null;
            }
        }

        private MvxCommand onIncreaseOrder;
        public MvxCommand OnIncreaseOrder
        {
            get
            {
                if (onIncreaseOrder == null)
                {
                    onIncreaseOrder = new MvxCommand(() => IncreaseOrder());
                }
                return onIncreaseOrder;
            }
        }
        private MvxCommand onReduceOrder;
        public MvxCommand OnReduceOrder
        {
            get
            {
                if (onReduceOrder == null)
                {
                    onReduceOrder = new MvxCommand(() => ReduceOrder());
                }
                return onReduceOrder;
            }
        }
        private MvxCommand onNavigateToCarousel;
        public MvxCommand OnNavigateToCarousel
        {
            get
            {
                // Each read returns a new command wrapping the one assigned through the setter,
                // which may be null.
                return new MvxCommand(() =>
                {
                    UpdateProductId();
                    if (onNavigateToCarousel != null)
                    {
                        onNavigateToCarousel.Execute();
                    }
                });
            }
            set
            {
                onNavigateToCarousel = value;
            }
        }

        public ProductItem(Product product, OrderItem orderItem = null)
        {
            Product = product;
            ProductOrderItem = orderItem;
            if (orderItem != null)
            {
                // Starting from the existing order keeps the stepper in line with the count
                // already saved.
                Count = orderItem.Count;
            }
            else
            {
                Count = 0;
            }
        }

        private void IncreaseOrder()
        {
            // At 999 the Count setter rejects the increment, but the unchanged 999 is still passed
            // on and saved.
            Count++;
            UpdateProductOrderCount(count);
            RaisePropertyChanged(() => SumaryPrice);
        }

        private void ReduceOrder()
        {
            Count--;
            UpdateProductOrderCount(count);
            RaisePropertyChanged(() => SumaryPrice);
        }

        private void UpdateProductId()
        {
            State.SelectedProductId = Product.Id.ToString();
        }

        private async void UpdateProductOrderCount(int newCount)
        {
            var orderDbRepository = new OrderDbRepository(BelvarelContext.Instance.DbConnection);
            if (ProductOrderItem != null)
            {
                ProductOrderItem.Count = newCount;
                await orderDbRepository.AddOrderItem(ProductOrderItem);
            }
            else
            {
                // A new order item takes its file name, image id and path from
                // State.SelectedImage, so that must be set when no order exists yet.
                ProductOrderItem = new OrderItem(Product.Id, newCount);
                ProductOrderItem.FileName = State.SelectedImage.LocalImage.FileName;
                ProductOrderItem.LocalImageId = State.SelectedImage.LocalImage.Id;
                ProductOrderItem.ImagePath = State.SelectedImage.LocalImage.ImagePath;
                await orderDbRepository.AddOrderItem(ProductOrderItem);
            }

            // In each group holding the order's image, the matching order is found by id and
            // updated; if none matches, a new order is saved and appended.
            if (State.ImageGroups != null)
            {
                foreach (var imageGroup in State.ImageGroups)
                {
                    // Images are matched through the LocalImageId stored on this item's order.
                    var localImage = imageGroup.Items.Find(x => x.Item.Id == ProductOrderItem.LocalImageId);
                    if (localImage != null && State.SelectedImage != null)
                    {
                        var order = localImage.Item.Orders.Find(x => x.Id == ProductOrderItem.Id);
                        if (order != null)
                        {
                            order.Count = newCount;
                        }
                        else
                        {
                            order = new OrderItem(Product.Id, newCount);
                            order.FileName = State.SelectedImage.LocalImage.FileName;
                            order.LocalImageId = State.SelectedImage.LocalImage.Id;
                            order.ImagePath = State.SelectedImage.LocalImage.ImagePath;
                            await orderDbRepository.AddOrderItem(order);
                            localImage.Item.Orders.Add(order);
                        }
                    }
                }
            }
           

        }
    }
}
