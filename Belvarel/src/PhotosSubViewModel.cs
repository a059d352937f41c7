/*
 * Parent view model for the photos tab. It switches between a folders view and an all-photos view,
 * and it lets the user add a gallery picture to the order. ShowSubViewModel stores the chosen
 * child type in CurrentViewModelType and navigates to it only on UWP. On resume, a type requested
 * through State.HomepageSubViewModelType is used once and then cleared; otherwise the current type
 * is shown again, or folders is shown by default. The gallery command picks a picture, fills in a
 * default product and category in State when they are missing, builds an order item for the
 * picture, stores it if the product allows more items, and publishes a message to switch to the
 * order tab.
 */
using System;
using System.Linq;
using Belvarel.DataAccess;
using Belvarel.DataAccess.Repositories.Order;
using Belvarel.Interfaces;
using Belvarel.Messages;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;

namespace Belvarel
{
    public class PhotosSubViewModel : BelvarelBaseViewModel
    {
        private static IMvxMessenger messenger;
        /// <summary>
        /// Starts null, so the first ShowSubViewModel call always goes through.
        /// </summary>
        private Type currentViewModelType;

        public Type CurrentViewModelType
        {
            get => currentViewModelType;
            set
            {
                currentViewModelType = value;
                RaisePropertyChanged(() => CurrentViewModelType);
            }
        }
        public FoldersSubViewModel FoldersViewModel { get; set; }
        public AllPhotosSubViewModel AllPhotosViewModel { get; set; }
        public int CurrentItem { get; set; }

        private MvxCommand onShowAllPhotosScreen;
        public MvxCommand OnShowAllPhotosScreen => onShowAllPhotosScreen ?? (onShowAllPhotosScreen = new MvxCommand(() =>
        {
            ShowSubViewModel(typeof(AllPhotosSubViewModel));
        }));

        private MvxCommand onShowFoldersScreen;
        public MvxCommand OnShowFoldersScreen => onShowFoldersScreen ?? (onShowFoldersScreen = new MvxCommand(() =>
        {
            ShowSubViewModel(typeof(FoldersSubViewModel));
        }));

        private MvxCommand openGalleryCommand;
        public MvxCommand OpenGalleryCommand => openGalleryCommand ?? (openGalleryCommand = new MvxCommand(() => OnOpenGallery()));

        public PhotosSubViewModel(IMvxNavigationService navigationService) : base(navigationService)
        {
            if (messenger == null)
            {
                messenger = Mvx.IoCProvider.Resolve<IMvxMessenger>();
            }
        }

        #region Custom Methods

        private void ShowSubViewModel(Type viewModelType)
        {
            // A request for the type already shown does nothing. When OnResume passes
            // CurrentViewModelType back in, the types match and no navigation happens.
            if (!viewModelType.Equals(currentViewModelType))
            {
                CurrentViewModelType = viewModelType;

                // On other platforms only the property changes and raises its notification.
                if (Mvx.Resolve<Galnolio.MvvmCross.Core.IDeviceInformation>().Platform == Galnolio.MvvmCross.Core.PlatformType.UWP)
                {
                    NavigationService.Navigate(viewModelType);
                }
            }
        }

        /// <summary>
        /// async void: exceptions thrown here are handed to ExceptionHandler.
        /// </summary>
        private async void OnOpenGallery()
        {
            try
            {
                LocalImage localImage = await Mvx.IoCProvider.Resolve<IMediaService>()?.GalleryPicture();

                // A null result adds nothing and publishes no message.
                if (localImage != null)
                {
                    var orderRepository = new OrderDbRepository(BelvarelContext.Instance.DbConnection);

                    if (State.DefaultProduct == null)
                    {
                        var products = await PhotographerManager.GetProducts();
                        // First throws on an empty product list, and ExceptionHandler receives
                        // that exception. The chosen product is also copied into the shared
                        // context.
                        State.DefaultProduct = products.First();
                        BelvarelContext.Instance.DefaultProduct = State.DefaultProduct;
                    }

                    // If categories come back null, DefaultCategory stays null and reading its Id
                    // below throws, which ExceptionHandler reports.
                    if (State.DefaultCategory == null)
                    {
                        var repository = new ProductRepository(
                            BelvarelContext.Instance.DbConnection,
                            BelvarelContext.Instance.WSUrl,
                            BelvarelContext.Instance.WSUrlNew);

                        var categories = await repository.GetCategories();
                        if (categories != null)
                        {
                            // Only State gets the category; the context's default category is not
                            // written here.
                            State.DefaultCategory = categories.First();
                        }
                    }

                    string attributesId = null;

                    // Stays null when there are no default attributes. Otherwise it holds a JSON
                    // array of their Ids, for example [3,7] for integer Ids 3 and 7.
                    if (State.DefaultAttributes != null && State.DefaultAttributes.Any())
                    {
                        attributesId = Newtonsoft.Json.JsonConvert.SerializeObject(
                                State.DefaultAttributes?.Select(x => x.Id));
                    }

                    var orderItem = new DataAccess.Entities.OrderItem
                    {
                        FileName = localImage.FileName,
                        LocalImageId = localImage.Id,
                        ImagePath = localImage.ImagePath,
                        ImageThumbnailPath = localImage.ThumbPath,
                        ProductId = State.DefaultProduct.Id,
                        CategoryId = State.DefaultCategory.Id,
                        AttributesId = attributesId,
                        IsFromGallery = true,
                        Count = 1
                    };

                    // CheckIfCanAddMoreItems decides whether the item is stored. The tab-change
                    // message below is published in either case.
                    if (CheckIfCanAddMoreItems(State.DefaultProduct))
                    {
                        await orderRepository.AddOrderItem(orderItem);
                    }

                    messenger.Publish(new ChangeTabToOrderMessage(this));
                }
            }
            catch (Exception e)
            {
                ExceptionHandler(e);
            }
        }

        /// <summary>
        /// Precedence: a pending homepage request, then the type already shown, then folders.
        /// </summary>
        public override void OnResume(object parameter = null)
        {
            base.OnResume(parameter);

            if (State.HomepageSubViewModelType != null)
            {
                ShowSubViewModel(State.HomepageSubViewModelType);
                // Cleared so the request applies to one resume only.
                State.HomepageSubViewModelType = null;
            }
            else if (CurrentViewModelType != null)
            {
                ShowSubViewModel(CurrentViewModelType);
            }
            else
            {
                ShowSubViewModel(typeof(FoldersSubViewModel));
            }
        }

        /// <summary>
        /// Assigning the property to itself raises its change notification again, so bindings
        /// re-read it. The navigation that follows runs on every platform, unlike in
        /// ShowSubViewModel.
        /// </summary>
        public void RefreshImages()
        {
            if (CurrentViewModelType != null)
            {
                CurrentViewModelType = CurrentViewModelType;

                NavigationService.Navigate(CurrentViewModelType);
            }
        }

        #endregion
    }
}
