/*
 * Wraps one AttributeDetails record for binding and tracks whether it is selected. Every real
 * change of IsSelected raises a property notification and then publishes an
 * AttributeDetailsSelectedChangedMessage carrying this instance, through a messenger that all
 * instances share. The constructor preselects the item when the view state's DefaultAttributes
 * hold an entry with the same Id.
 */
using System.Linq;
using Belvarel.DataAccess;
using Belvarel.Messages;
using MvvmCross;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;

namespace Belvarel.Models
{
    public class AttributeDetailsModel : MvxNotifyPropertyChanged
    {
        #region Props

        /// <summary>
        /// Static, so it is resolved from the IoC container by the first instance only and reused
        /// by every later one.
        /// </summary>
        private static IMvxMessenger messenger;

        private DataAccess.AttributeDetails attributeDetails;
        public AttributeDetails AttributeDetails
        {
            get => attributeDetails;
            set
            {
                attributeDetails = value;
                RaisePropertyChanged(() => AttributeDetails);
            }
        }

        private bool isSelected;
        public bool IsSelected
        {
            get => isSelected;
            set
            {
                // Setting the current value again publishes nothing, so no duplicate change
                // messages are sent.
                if (isSelected != value)
                {
                    isSelected = value;
                    RaisePropertyChanged(() => IsSelected);
                    CellIsSelected();
                }
            }
        }

        #endregion

        public AttributeDetailsModel(AttributeDetails attributeDetails, ViewState state)
        {
            AttributeDetails = attributeDetails;

            // Must run before the preselection below, because setting IsSelected publishes through
            // this messenger.
            if (messenger == null)
            {
                messenger = Mvx.IoCProvider.Resolve<IMvxMessenger>();
            }

            if (state != null && state.DefaultAttributes != null &&
                state.DefaultAttributes.Any(x => x.Id == attributeDetails.Id))
            {
                // Preselection goes through the setter, so it also publishes a change message
                // during construction.
                IsSelected = true;
            }
        }

        #region Methods

        private void CellIsSelected()
        {
            messenger.Publish(new AttributeDetailsSelectedChangedMessage(this));
        }

        #endregion
    }
}
