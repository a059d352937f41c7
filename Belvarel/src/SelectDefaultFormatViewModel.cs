/*
 * Lists products for choosing a default format. Each resume reloads ProductsList from
 * PhotographerManager, and selecting a product stores it as the default in both State and
 * BelvarelContext before navigating to MainViewModel.
 */
using Belvarel.DataAccess;
using MvvmCross.Commands;
using System.Collections.Generic;

namespace Belvarel
{
    public class SelectDefaultFormatViewModel : BelvarelBaseViewModel
    {
        #region Private variables

        List<Product> productsList;

        #endregion

        #region Public Properties
        public List<Product> ProductsList
        {
            get
            {
                return productsList;
            }
            set
            {
                productsList = value;
                RaisePropertyChanged(() => ProductsList);
            }
        }
        #endregion

        #region Public Commands

        MvxCommand<Product> onSelectProduct;
        public MvxCommand<Product> OnSelectProduct
        {
            get
            {
                // The command is created on first read and cached, so every binding gets the same
                // instance.
                if (onSelectProduct == null)
                {
                    onSelectProduct = new MvxCommand<Product>((product) =>
                    {
                        SelectProduct(product);
                    });
                }

                return onSelectProduct;
            }
        }

        #endregion

        public override void OnResume(object parameter = null)
        {
            base.OnResume(parameter);

            LoadData();
        }

        #region Private Methods

        public void SelectProduct(Product product)
        {
            State.DefaultProduct = product;
            // Copied from State after the assignment so both holders refer to the same product
            // before navigation.
            BelvarelContext.Instance.DefaultProduct = State.DefaultProduct;

            this.ShowViewModel<MainViewModel>();
        }

        private async void LoadData()
        {
            // Runs as async void from OnResume, so the list appears when the call completes and
            // raises its own change notification.
            ProductsList = await PhotographerManager.GetProducts();
        }
        #endregion
    }
}
