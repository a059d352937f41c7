/*
 * List of every product for the selected image, each paired with that image's order if it has one.
 * The background photo is set from ViewState when the view model is built, and the list is
 * reloaded on every resume.
 */
using System;
using System.Collections.Generic;
using MvvmCross.Commands;
using Belvarel.Models;
using Belvarel.DataAccess;
using Belvarel.DataAccess.Repositories.Order;

namespace Belvarel
{
	public class MoreFormatsListViewModel : BelvarelBaseViewModel
	{
        private List<ProductItem> productList;
        string photoPath;

        public List<ProductItem> ProductList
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

        public string PhotoPath{
            get{
                return photoPath;
            }
            set{
                this.photoPath = value;
                this.RaisePropertyChanged(()=>PhotoPath);
            }
        }

        public MoreFormatsListViewModel()
        {
            // This runs once, so a later change of State.SelectedImage does not update PhotoPath.
            LoadBackground();
        }

        public override void OnResume(object parameter = null)
        {
            base.OnResume(parameter);
            LoadData();
        }

        void LoadBackground()
        {
            // If there is no selected image, PhotoPath stays null.
            if(State.SelectedImage != null && State.SelectedImage.LocalImage != null)
                PhotoPath = State.SelectedImage.LocalImage.ImagePath;
        }

        private async void LoadData()
        {
            var orderDbRepo = new OrderDbRepository(BelvarelContext.Instance.DbConnection);
            var products = await PhotographerManager.GetProducts();
            // The backing field is assigned directly and the items go into a plain List. Neither
            // raises a notification until the final RaiseAllPropertiesChanged publishes the filled
            // list.
            productList = new List<ProductItem>();
            foreach (var item in products)
            {
                DataAccess.Entities.OrderItem order = null;
                var orders = orderDbRepo.GetOrdersForProduct(item.Id);
                if (orders != null && orders.Count != 0)
                {
                    foreach (var o in orders)
                    {
                        // Guarded as in LoadBackground; with several matching orders, the last
                        // one wins.
                        if (State.SelectedImage != null && State.SelectedImage.LocalImage != null && o.LocalImageId == State.SelectedImage.LocalImage.Id)
                        {
                            order = o;
                        }
                    }
                }
                if (order == null){
                    // Each row carries a command that opens the carousel view model.
                    this.ProductList.Add(new ProductItem(item, null) { OnNavigateToCarousel = new MvxCommand(()=>{ShowViewModel<MoreFormatsCarouselViewModel>();})});
                }
                else{
                    this.ProductList.Add(new ProductItem(item, order) { OnNavigateToCarousel = new MvxCommand(()=>{ShowViewModel<MoreFormatsCarouselViewModel>();})});

                }

            }
            // Without this call, bound views would keep the previous list.
            RaiseAllPropertiesChanged();
        }
    }
}
