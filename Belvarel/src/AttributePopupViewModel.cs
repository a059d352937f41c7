using System;
using Galnolio.MvvmCross.Core;
using MvvmCross.Commands;

namespace Belvarel
{
    /// <summary>
    /// Attribute popup view model
    /// </summary>
    public class AttributePopupViewModel : BasePopupViewModel
    {
        private string backgroundImage;
        /// <summary>
        /// Gets or sets the popup background image
        /// </summary>
        public string BackgroundImage
        {
            get { return backgroundImage; }
            // Each setter raises a change notification so bound views refresh.
            set { backgroundImage = value; RaisePropertyChanged(() => BackgroundImage); }
        }

        private string attributeName;
        /// <summary>
        /// Gets or sets the popup attribute name
        /// </summary>
        public string AttributeName
        {
            get { return attributeName; }
            set { attributeName = value; RaisePropertyChanged(() => AttributeName); }
        }

        private string price;
        /// <summary>
        /// Gets or sets the popup attribute price
        /// </summary>
        public string Price
        {
            get { return price; }
            set { price = value; RaisePropertyChanged(() => Price); }
        }

        private string description;
        /// <summary>
        /// Gets the popup attribute description
        /// </summary>
        public string Description
        {
            get { return description; }
            set { description = value; RaisePropertyChanged(() => Description); }
        }

        private bool isCancelButtonHidden;
        /// <summary>
        /// Gets or sets a value indicating whether the popup cancel button is hidden
        /// </summary>
        public bool IsCancelButtonHidden
        {
            get { return isCancelButtonHidden; }
            set { isCancelButtonHidden = value; RaisePropertyChanged(() => IsCancelButtonHidden); }
        }

        private string accept;
        /// <summary>
        /// Gets or sets the popup accept translation
        /// </summary>
        public string Accept
        {
            get { return accept; }
            set { accept = value; RaisePropertyChanged(() => Accept); }
        }

        private string cancel;
        /// <summary>
        /// Gets or sets the popup cancel translation
        /// </summary>
        public string Cancel
        {
            get { return cancel; }
            set { cancel = value; RaisePropertyChanged(() => Cancel); }
        }

        private MvxCommand onAcceptCommand;
        /// <summary>
        /// Gets or sets command raised when the accept is selected
        /// </summary>
        public MvxCommand OnAcceptCommand
        {
            get { return onAcceptCommand; }
            set { onAcceptCommand = value; RaisePropertyChanged(() => OnAcceptCommand); }
        }

        private MvxCommand onCancelCommand;
        /// <summary>
        /// Gets or sets command raised when the cancel is selected
        /// </summary>
        public MvxCommand OnCancelCommand
        {
            get { return onCancelCommand; }
            set { onCancelCommand = value; RaisePropertyChanged(() => OnCancelCommand); }
        }

        /// <summary>
        /// Hides the popup view
        /// </summary>
        public void Hide()
        {
            // Only the visibility flag changes here; text, image and commands from the last Show
            // stay in place until the next Show overwrites them.
            IsShown = false;
        }

        /// <summary>
        /// Shows the popup view
        /// </summary>
        /// <param name="backgroundImage">The popup background image</param>
        /// <param name="attributeName">The popup attribute name</param>
        /// <param name="price">The popup attribute price</param>
        /// <param name="description">The popup attribute description</param>
        /// <param name="isCancelButtonHidden">The value indicating whether the accept button is hidden</param>
        /// <param name="btnCancel">The popup cancel translation</param>
        /// <param name="btnAccept">The popup accept translation</param>
        /// <param name="cancelAction">The method raised when the popup cancel is selected</param>
        /// <param name="acceptAction">The method raised when the popup accept is selected</param>
        public void Show(string backgroundImage, string attributeName, string price, string description, bool isCancelButtonHidden, string btnCancel, string btnAccept, Action cancelAction, Action acceptAction)
        {
            // The popup is flagged as shown before its fields are filled, so a view reacting to
            // IsShown may briefly see the previous call's text, image and commands.
            IsShown = true;
            BackgroundImage = backgroundImage;
            AttributeName = attributeName;
            Price = price;
            Description = description;
            // Controls whether the cancel button appears; the caller in AttributesViewModel always
            // passes true and supplies Hide for both actions.
            IsCancelButtonHidden = isCancelButtonHidden;
            Accept = btnAccept;
            Cancel = btnCancel;
            // New commands are created on every call, so actions passed to an earlier Show are not
            // kept; the view must rebind to the replaced command properties.
            OnAcceptCommand = new MvxCommand(acceptAction);
            // Both actions are wrapped as given; a null action is passed straight to MvxCommand.
            OnCancelCommand = new MvxCommand(cancelAction);
        }
    }
}
