/*
 * Shared state registered once as a singleton and read and written by every view model. It holds
 * navigation history, pending sub-view requests, the current photographer's data and the current
 * selections. Its members are plain properties with no change notification, so screens see new
 * values only when they read them.
 */
using System;
using System.Collections.Generic;
using Belvarel.DataAccess;

namespace Belvarel
{
    public class ViewState
    {
        //MainPage
        public Type CurrentViewModel { get; set; }
        /// <summary>
        /// Set by the BelvarelBaseViewModel constructor to the type that was current before the new
        /// view model was built.
        /// </summary>
        public Type BackViewModel { get; set; }
        /// <summary>
        /// One-shot request that MainViewModel.OnResume consumes and clears.
        /// </summary>
        public Type SubViewModelType { get; set; }
        public Type HomepageSubViewModelType { get; set; }
        /// <summary>
        /// Installed by the MainViewModel constructor. It expects a Tuple of three strings and an
        /// Action.
        /// </summary>
        public MvvmCross.Commands.IMvxCommand ShowConfirmationCommand { get; set; }
        // Photographes
        public List<GroupFacade<LocalImage>> ImageGroups { get; set; }
        public List<LocalAlbum> Albums { get; set; }
        public List<LocalImage> Images { get; set; }
        public List<LocalImageFacade> Photos { get; set; }
        public Photographer Photographer { get; set; }

        public string UserName { get; set; }
        public string UserPhone { get; set; }
        public string BackgroundImage { get; set; }
        public string LogoImage { get; set; }
        public string PromotionImage { get; set; }
        public LocalAlbum SelectedAlbum { get; set; }
        public bool GsmTransferEnabled { get; set; }
        /// <summary>
        /// When true, MainViewModel asks for confirmation before leaving the settings sub-view.
        /// </summary>
        public bool SomethingChanged { get; set; }
        /// <summary>
        /// Set to true when the user confirms leaving settings without saving.
        /// </summary>
        public bool ResetSettingsFields { get; set; }

        public Product DefaultProduct { get; set; }
        /// <summary>
        /// Compared with each order's LocalImageId by the carousel.
        /// </summary>
        public string SelectedImageId { get; set; }
        public LocalImageFacade SelectedImage { get; set; }
        public bool IsBackFromMoreFormats { get; set; }
        /// <summary>
        /// Read once by the carousel constructor and matched against the string form of Product.Id.
        /// </summary>
        public string SelectedProductId { get; set; }
        public TransferType ChoosenTransfer { get; set; }
        public int MagicWifiAddress { get; set; }
    }
}
