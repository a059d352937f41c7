/*
 * Shows either a list of categories or the products of one category, depending on which mode the
 * constructor picks from State.ShouldOpenCategory. OnShow calls FetchData, which branches to
 * FetchCategories or FetchProducts. Each fetch first fills Items from repository data, then calls
 * the repository again with GetProductsList(true) and hands the new results to PhotographerManager
 * so the images of the tiles already shown can be replaced. Selecting a tile writes the choice
 * into the shared State and navigates: a category opens another CategoryViewModel in product mode,
 * and a product goes on to MainViewModel or AttributesViewModel. OnResume reads State.ShouldGoBack
 * so that a chain of these screens can close one after another.
 */
using Belvarel.DataAccess;
using Belvarel.Models;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Belvarel
{
    public class CategoryViewModel : BelvarelBaseViewModel
    {
        /// <summary>
        /// True when this instance lists the products of State.DefaultCategory, false when it lists
        /// categories; set once in the constructor and read by FetchData, OnResume and
        /// OnSelectProduct.
        /// </summary>
        private bool isProduct = false;
        private bool canGoBack;
        private string title;
        private ObservableCollection<CategoryModel> items;

        private MvxCommand<CategoryModel> selectProductCommand;

        public bool CanGoBack
        {
            get { return canGoBack; }
            set { canGoBack = value; RaisePropertyChanged(() => CanGoBack); }
        }

        public string Title
        {
            get { return title; }
            set { title = value; RaisePropertyChanged(() => Title); }
        }

        public ObservableCollection<CategoryModel> Items
        {
            get { return items;  }
            set { items = value;  RaisePropertyChanged(() => Items); }
        }

        public MvxCommand<CategoryModel> SelectProductCommand
        {
            get
            {
                return selectProductCommand ??
                    (selectProductCommand = new MvxCommand<CategoryModel>((categoryModel) => OnSelectProduct(categoryModel)));
            }
        }

        public CategoryViewModel(IMvxNavigationService navigationService) : base(navigationService)
        {
            // Product mode reads State.DefaultCategory.Name directly, so a category must already
            // be stored in State before a product-mode instance is built.
            isProduct = !State.ShouldOpenCategory;
            if (isProduct)
            {
                CanGoBack = true;
                Title = State.DefaultCategory.Name;
            }
            else
            {
                // In category mode the back button appears only when some category was chosen
                // earlier.
                if (State.DefaultCategory != null)
                {
                    CanGoBack = true;
                }
                Title = Translator.GetText("CategoriesTitle");
            }
        }

        public async override void OnShow()
        {
            base.OnShow();
            // FetchData calls async void methods, so it returns before loading finishes; the view
            // sees the results through the change notifications raised by the Items setter.
            FetchData();
        }

        public override void OnResume(object parameter = null)
        {
            // A product-mode screen goes back but leaves the flag set, so the category screen
            // resumed after it also goes back and is the one that clears the flag.
            if (State.ShouldGoBack)
            {
                if (!isProduct)
                {
                    State.ShouldGoBack = false;
                }
                OnBackCommand.Execute();
            }
            base.OnResume(parameter);
        }

        void FetchData()
        {
            if (isProduct)
            {
                FetchProducts();
            }
            else
            {
                FetchCategories();
            }
        }

        async void FetchCategories()
        {
            try
            {
                // Items is replaced with an empty collection before any await, so the view clears
                // right away and the tiles appear as they are added.
                Items = new ObservableCollection<CategoryModel>();

                ProductRepository productRepository = new ProductRepository(BelvarelContext.Instance.DbConnection, BelvarelContext.Instance.WSUrl, BelvarelContext.Instance.WSUrlNew);

                var categories = await productRepository.GetCategories();

                if (categories != null && categories.Any())
                {
                    // Categories are shown in ascending Position order; for example, positions 3,
                    // 1, 2 display as 1, 2, 3.
                    categories = categories.OrderBy(x => x.Position)?.ToList();

                    foreach (var category in categories)
                    {
                        var item = new CategoryModel(Translator, category) { Image = category.ImageEntity };

                        // Marks the tile of the category chosen earlier, if it appears in this
                        // list.
                        if (category.Id == State.DefaultCategory?.Id)
                        {
                            item.IsSelected = true;
                        }

                        Items.Add(item);
                    }

                    // Once the first list is on screen, the repository is called with true, the
                    // categories are read again, and each tile's image is only swapped when its
                    // category now holds a different image object.
                    await productRepository.GetProductsList(true);

                    var newCategories = await productRepository.GetCategories();

                    foreach (var item in Items)
                    {
                        await PhotographerManager.GetCategoryImages(item.Category, newCategories);

                        if (!ReferenceEquals(item.Category.ImageEntity, item.Image))
                        {
                            item.Image = item.Category.ImageEntity;
                        }
                    }
                }

                // This step runs even when no categories came back, so the "Other" tile can be the
                // only tile.
                List<Product> products = await productRepository.GetProductsList();

                if (products != null)
                {
                    // Top-level products not deleted with no category ids get a synthetic "Other" tile, added
                    // last whatever the category positions.
                    if (products.Any(x => !x.IsDeleted && x.MainProductId == null && (x.CategoryIds == null || !x.CategoryIds.Any())))
                    {
                        string imagePath = Mvx.IoCProvider.Resolve<IPictureService>().GetLocalResourcePath("other_products.jpeg");

                        // This category gets no Id, so FetchProducts recognises it by its
                        // translated name rather than by Id.
                        var item = new DataAccess.Category()
                        {
                            Name = Translator.GetText("Other"),
                            ImageEntity = new Image { Name = "other_products.jpeg", Path = imagePath }
                        };

                        Items.Add(new CategoryModel(Translator, item) { Image = item.ImageEntity });
                    }
                }

            }
            catch (Exception ex)
            {
                ExceptionHandler(ex);
            }
        }

        async void FetchProducts()
        {
            // Nothing loads without a chosen category, and Items keeps its previous value.
            if (State.DefaultCategory != null)
            {
                try
                {
                    ProductRepository productRepository = new ProductRepository(BelvarelContext.Instance.DbConnection, BelvarelContext.Instance.WSUrl, BelvarelContext.Instance.WSUrlNew);

                    List<Product> products = await productRepository.GetProductsList();

                    // Only products that are not deleted and have no MainProductId are listed.
                    products = products.Where(x => !x.IsDeleted && x.MainProductId == null)?.ToList();

                    if (products != null)
                    {
                        if (State.DefaultCategory != null)
                        {
                            IEnumerable<Product> productList = null;

                            // The synthetic "Other" category is matched by its translated name,
                            // and it collects products that have no category ids at all.
                            if (State.DefaultCategory.Name == Translator.GetText("Other"))
                            {
                                productList = products.Where(x => (x.CategoryIds == null || !x.CategoryIds.Any()));
                            }
                            else
                            {
                                productList = products.Where(x => (x.CategoryIds != null && x.CategoryIds.Contains(State.DefaultCategory.Id)));
                            }

                            // When no product matches, Items is left untouched instead of being
                            // cleared.
                            if (productList != null && productList.Any())
                            {
                                Items = new ObservableCollection<CategoryModel>();

                                // Without a position array, products appear in the order the
                                // repository returned them.
                                if (State.DefaultCategory.ProductsPositionsAsc == null || State.DefaultCategory.ProductsPositionsAsc.Length == 0)
                                {
                                    foreach (var product in productList)
                                    {
                                        var item = new CategoryModel(Translator, product) { Image = product.ImageEntity };

                                        if (product.Id == State.DefaultProduct?.Id)
                                        {
                                            item.IsSelected = true;
                                        }

                                        Items.Add(item);
                                    }
                                }
                                else
                                {
                                    // The position array drives the order. For example, positions
                                    // [7, 3] with products 3, 5 and 7 give tiles 7 then 3; product
                                    // 5 is left out, ids with no matching product are skipped, and
                                    // a repeated id adds the same product twice.
                                    foreach (var productsPosition in State.DefaultCategory.ProductsPositionsAsc)
                                    {
                                        var product = productList.FirstOrDefault(x => x.Id == productsPosition);

                                        if (product != null)
                                        {
                                            var item = new CategoryModel(Translator, product) { Image = product.ImageEntity };

                                            if (product.Id == State.DefaultProduct?.Id)
                                            {
                                                item.IsSelected = true;
                                            }

                                            Items.Add(item);
                                        }
                                    }
                                }

                                // As in the category branch, the repository is called again with
                                // true and images are refreshed, but here every tile's image is
                                // reassigned without any comparison.
                                var newProducts = await productRepository.GetProductsList(true);

                                foreach (var item in Items)
                                {
                                    await PhotographerManager.GetProductImages(item.ProductItem, newProducts);
                                    item.Image = item.ProductItem.ImageEntity;
                                }
                            }
                        }
                    }

                }
                catch (Exception ex)
                {
                    ExceptionHandler(ex);
                }
            }
        }

        async void OnSelectProduct(CategoryModel categoryModel)
        {
            // The tile is marked selected before navigation, so it shows as chosen if the user
            // comes back to this screen.
            categoryModel.IsSelected = true;
            if (isProduct)
            {
                State.DefaultProduct = categoryModel.ProductItem;
                BelvarelContext.Instance.DefaultProduct = State.DefaultProduct;
                // Setting ShouldOpenCategory to true makes the next CategoryViewModel open as a
                // category list again.
                State.ShouldOpenCategory = true;

                // A null or empty value, or the JSON empty array "[]", means the product has no
                // attributes, so the attribute screen is skipped and any stored attributes are
                // cleared.
                if (string.IsNullOrEmpty(categoryModel.ProductItem.SerializedAttributeIds) || categoryModel.ProductItem.SerializedAttributeIds == "[]")
                {
                    State.DefaultAttributes = null;
                    await NavigationService.Navigate<MainViewModel>();
                }
                else
                {
                    await NavigationService.Navigate<AttributesViewModel>();
                }
            }
            else
            {
                State.DefaultCategory = categoryModel.Category;
                // Clearing ShouldOpenCategory makes the CategoryViewModel created next start in
                // product mode for the category just stored.
                State.ShouldOpenCategory = false;
                await NavigationService.Navigate<CategoryViewModel>();
            }
        }
    }
}
