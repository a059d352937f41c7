/*
 * A bindable list item that stands for either a category or a product, depending on which
 * constructor builds it. Each settable property raises a change notification. Category is set only
 * by the category constructor and stays null otherwise. ProductItem starts as a new empty Product
 * unless the product constructor replaces it. The selection command is created on first read and
 * cached.
 */
using Belvarel.DataAccess;
using Galnolio.MvvmCross.TranslatePlugin;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace Belvarel.Models
{
    public class CategoryModel : MvxNotifyPropertyChanged
    {
        #region Properties

        /// <summary>
        /// Get-only and set only by the category constructor, so it is null for items built from a
        /// product or from the translator alone.
        /// </summary>
        public Category Category { get; }

        public ITranslatePlugin Translator { get; set; }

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

        private string description;
        public string Description
        {
            get => description;
            set
            {
                description = value;
                RaisePropertyChanged(() => Description);
            }
        }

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

        /// <summary>
        /// Starts as an empty Product, so bindings that read ProductItem on a category item get an
        /// object rather than null.
        /// </summary>
        private Product productItem = new Product();
        public Product ProductItem
        {
            get => this.productItem;
            set
            {
                this.productItem = value;
                RaisePropertyChanged(() => this.ProductItem);
            }
        }

        private Image image;
        public Image Image
        {
            get => image;
            set
            {
                image = value;
                RaisePropertyChanged(() => Image);
            }
        }

        private MvxCommand itemSelectedCommand;
        /// <summary>
        /// Created on first access and then reused, so every read returns the same command
        /// instance.
        /// </summary>
        public MvxCommand ItemSelectedCommand => itemSelectedCommand ?? (itemSelectedCommand = new MvxCommand(() => OnItemSelected()));

        #endregion

        #region Constructor

        /// <summary>
        /// Leaves Title, Description, Category and Image unset.
        /// </summary>
        public CategoryModel(ITranslatePlugin translator)
        {
            Translator = translator;
        }

        public CategoryModel(ITranslatePlugin translator, Category category)
        {
            Translator = translator;
            // Only the name is copied; Description stays null for category items.
            Title = category.Name;
            Category = category;
        }

        public CategoryModel(ITranslatePlugin translator, Product product)
        {
            Translator = translator;
            // Replaces the default empty Product; Category stays null on this path.
            ProductItem = product;
            Title = product.Name;
            Description = product.Description;
        }

        #endregion

        #region Event Handlers

        private void OnItemSelected()
        {
        }

        #endregion
    }
}
