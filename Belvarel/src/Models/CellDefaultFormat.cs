/*
 * Row types for a list that mixes header rows and product rows. The base class holds the IsTitle
 * flag and a bindable selection state. CellDefaultFormatElement wraps a Product together with a
 * package text. CellDefaultFormatHeader carries a title. Headers set IsTitle to true in their
 * constructor, while elements leave it at false unless it is assigned later.
 */
using Belvarel.DataAccess;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace Belvarel.Models
{
    public class CellDefaultFormat : MvxNotifyPropertyChanged
    {
        /// <summary>
        /// A plain auto-property that raises no change notification, so a change after binding is
        /// not pushed to the view.
        /// </summary>
        public bool IsTitle { get; set; }

        private bool isSelected;
        public bool IsSelected
        {
            get => isSelected;
            set
            {
                isSelected = value;
                RaisePropertyChanged(() => IsSelected);
            }
        }
    }

    public class CellDefaultFormatElement : CellDefaultFormat
    {
        #region Props

        private Product productItem;
        public Product ProductItem
        {
            get => this.productItem;
            set
            {
                this.productItem = value;
                RaisePropertyChanged(() => this.ProductItem);
            }
        }

        /// <summary>
        /// Not set by the constructor; it stays null until a caller assigns it.
        /// </summary>
        private string packageText;
        public string PackageText
        {
            get => packageText;
            set
            {
                packageText = value;
                RaisePropertyChanged(() => PackageText);
            }
        }

        #endregion

        public CellDefaultFormatElement(Product product)
        {
            this.ProductItem = product;
        }
    }

    public class CellDefaultFormatHeader : CellDefaultFormat
    {
        #region Props

        private string title;
        public string Title
        {
            get => title;
            set
            {
                title = value;
                RaisePropertyChanged(() => Title);
            }
        }

        #endregion

        #region Constructor

        public CellDefaultFormatHeader(string title)
        {
            Title = title;
            IsTitle = true;
            // A header always starts unselected and marked as a title row.
            IsSelected = false;
        }

        #endregion
    }
}
