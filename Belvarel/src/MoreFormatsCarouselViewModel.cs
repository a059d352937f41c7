/*
 * Carousel of products for one selected image. On every resume it loads the products, pairs each
 * product with that image's order if one exists, and moves to the product whose id was stored in
 * ViewState when the view model was built. Page changes from the view set SelectedProductIndex,
 * which updates SelectedProduct and calls back into the view to move the carousel.
 */
using System;
using System.Linq;
using MvvmCross.Commands;
using System.Collections.ObjectModel;
using Belvarel.Models;
using System.Windows.Input;
using Belvarel.DataAccess;
using Belvarel.DataAccess.Repositories.Order;

namespace Belvarel
{
    public class MoreFormatsCarouselViewModel : BelvarelBaseViewModel
	{
        private string selectedProductId;
        private ObservableCollection<ProductItem> productList;
        private int selectedProductIndex;
        private ProductItem selectedProduct;
        /// <summary>
        /// Set by the view, so that index changes made in code also move the carousel.
        /// </summary>
        public Action<int> ChangePositionOnCarousel { get; set; }

        public ObservableCollection<ProductItem> ProductList
        {
            get
            {
                return productList;
            }
            set
            {
                this.productList = value;
                this.RaisePropertyChanged(()=>ProductList);
            }
        }

        public int SelectedProductIndex
        {
            get
            {
                return selectedProductIndex;
            }
            set
            {
                this.selectedProductIndex = value;
                // The value must be a valid index into ProductList, or the indexer throws.
                SelectedProduct = ProductList[value];
                if (ChangePositionOnCarousel != null)
                {
                    ChangePositionOnCarousel(SelectedProductIndex);
                }
                // Raises every property, including SelectedProduct again, so dependent bindings
                // refresh together.
                RaiseAllPropertiesChanged();
            }
        }

        public ProductItem SelectedProduct
        {
            get
            {
                return selectedProduct;
            }
            set
            {
                this.selectedProduct = value;
                this.RaisePropertyChanged(()=>SelectedProduct);
            }
        }

        public ICommand PageChangedCommand
        {
            get
            {
                // A new command is built on every read of this property.
                return new MvxCommand<int>((toPage) => this.ShowPageChanged(toPage));
            }
        }

        public ICommand ItemPageChangedCommand
        {
            get
            {
                return new MvxCommand<ProductItem>((toPage) => this.ShowItemPageChanged(toPage));
            }
        }

        public MoreFormatsCarouselViewModel()
		{
            // Captured once here. A later change to State.SelectedProductId does not affect this
            // instance.
            selectedProductId = State.SelectedProductId;
		}

		public override void OnResume(object parameter = null)
		{
			base.OnResume(parameter);
            GetData();
		}

        private void ShowItemPageChanged(ProductItem toPage)
        {
            MvvmCross.Logging.MvxTrace.TaggedTrace("SimpleListViewModel", "Page changed to {0}");
        }

        private void ShowPageChanged(int toPage)
        {
            this.SelectedProductIndex = toPage;
            MvvmCross.Logging.MvxTrace.TaggedTrace("SimpleListViewModel", "Page changed to {0}", SelectedProductIndex);
        }

        private async void GetData()
        {
            // The list is replaced before the await, so bindings first see an empty collection and
            // then see each Add as it happens.
            this.ProductList = new ObservableCollection<ProductItem>();
            var orderDbRepo = new OrderDbRepository(BelvarelContext.Instance.DbConnection);
            foreach (var item in await PhotographerManager.GetProducts())
            {
                
                DataAccess.Entities.OrderItem order = null;
                var orders = orderDbRepo.GetOrdersForProduct(item.Id);
                if (orders != null && orders.Count != 0)
                {
                    foreach (var o in orders)
                    {
                        // When several orders match the selected image, the last one wins.
                        if (o.LocalImageId == State.SelectedImageId)
                        {
                            order = o;
                        }
                    }
                }
                if (order == null){
                    // Products with no order for this image get a null order. Every item navigates
                    // to this carousel.
                    this.ProductList.Add(new ProductItem(item, null) { OnNavigateToCarousel = new MvxCommand(()=>{ShowViewModel<MoreFormatsCarouselViewModel>();})});
                }
                else{
                    this.ProductList.Add(new ProductItem(item, order) { OnNavigateToCarousel = new MvxCommand(()=>{ShowViewModel<MoreFormatsCarouselViewModel>();})});

                }

            }
            ProductItem selectedItem = null;
            if (!String.IsNullOrEmpty(selectedProductId))
            {
                // Ids are compared as strings, so an id of 42 matches "42". With no stored id or
                // no match, the index stays at its default of 0 and SelectedProduct stays null.
                selectedItem = ProductList.FirstOrDefault(x => x.Product.Id.ToString() == selectedProductId);
            }
            if (selectedItem != null)
                this.SelectedProductIndex = ProductList.IndexOf(selectedItem);

		}

	}
}
