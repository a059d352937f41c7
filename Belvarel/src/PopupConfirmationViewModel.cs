/*
 * Holds the text, button labels, layout flags and commands that a popup view binds to, and raises
 * a change notification on every property set. Callers choose a layout through Show or one of the
 * three ShowSimpleConfirmation overloads, and each of these writes only some of the properties.
 * Any property a call does not write keeps its value from an earlier call until it is overwritten.
 * Hide is the only method here that clears the simple and address flags. The address overload
 * hands its raw address to CuttedIpAddress, and that setter shortens it.
 */
using Galnolio.MvvmCross.Core;
using MvvmCross.Commands;
using System;
using Belvarel.Interfaces;

namespace Belvarel
{
    /// <summary>
    /// Popup with three layouts: the two-button confirmation, the simple one-button form, and the
    /// simple form with an address field.
    /// </summary>
    public class PopupConfirmationViewModel : BasePopupViewModel, IConfirmation
    {
        #region Private properties

        /// <summary>
        /// These back the bound text properties, and each keeps its value across popups until a
        /// later call writes it.
        /// </summary>
        string message, secondMessage, accept, cancel;
        /// <summary>
        /// Only the ShowSimpleConfirmation overloads set these flags to true, and only Hide sets
        /// them back to false.
        /// </summary>
        bool isSimpleShown, isMagicWiFiShown;
        /// <summary>
        /// Stores the address after the setter has trimmed it, not the value the caller passed.
        /// </summary>
        string cuttedIpAddress;
        string backgroundImage;
        /// <summary>
        /// Each show call replaces these, and onCancelCommand can be null after the address
        /// overload.
        /// </summary>
        MvxCommand onAcceptCommand, onCancelCommand;

        #endregion

        #region Public properties

        public string Message
        {
            get
            {
                return message;
            }
            set
            {
                message = value;
                RaisePropertyChanged(() => Message);
            }
        }

        public string SecondMessage
        {
            get
            {
                return secondMessage;
            }
            set
            {
                secondMessage = value;
                RaisePropertyChanged(() => SecondMessage);
            }
        }

        public string Accept
        {
            get
            {
                return accept;
            }
            set
            {
                accept = value;
                RaisePropertyChanged(() => Accept);
            }
        }

        public string Cancel
        {
            get
            {
                return cancel;
            }

            set
            {
                cancel = value;
                RaisePropertyChanged(() => Cancel);
            }
        }

        public bool IsSimpleShown
        {
            get
            {
                return isSimpleShown;
            }
            set
            {
                isSimpleShown = value;
                RaisePropertyChanged(() => IsSimpleShown);
            }
        }

        public bool IsMagicWiFiShown
        {
            get
            {
                return isMagicWiFiShown;
            }
            set
            {
                isMagicWiFiShown = value;
                RaisePropertyChanged(() => IsMagicWiFiShown);
            }
        }

        public string CuttedIpAddress 
        {
            get
            {
                return cuttedIpAddress;
            }
            set
            {
                // Null or empty input goes to the else branch and is stored as given, which is how
                // Hide's empty string clears the field.
                if (!string.IsNullOrEmpty(value))
                {
                    var lastDotIndex = value.LastIndexOf('.');
                    this.cuttedIpAddress = lastDotIndex >= 0 ? value.Substring(0, lastDotIndex + 1) : value;
                }
                else
                {
                    this.cuttedIpAddress = value;
                }
                // This is raised in both branches, so a cleared address also refreshes the
                // binding.
                RaisePropertyChanged(() => CuttedIpAddress);
            }

        }


        public string BackgroundImage
        {
            get
            {
                return backgroundImage;
            }
            set
            {
                backgroundImage = value;
                RaisePropertyChanged(() => BackgroundImage);
            }
        }

        public MvxCommand OnAcceptCommand
        {
            get
            {
                return onAcceptCommand;
            }
            set
            {
                onAcceptCommand = value;
                RaisePropertyChanged(() => OnAcceptCommand);
            }
        }

        public MvxCommand OnCancelCommand
        {
            get
            {
                return onCancelCommand;
            }
            set
            {
                onCancelCommand = value;
                RaisePropertyChanged(() => OnCancelCommand);
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Shows the two-button layout; the simple flags are not reset here, so Hide should run
        /// between layouts.
        /// </summary>
        public void Show(string confirmationText, string btnCancel, string btnAccept, Action cancelAction, Action acceptAction)
        {
            // Only IsShown is set here, so SecondMessage, BackgroundImage and any leftover simple
            // flags keep their earlier values.
            IsShown = true;
            Message = confirmationText;
            Accept = btnAccept;
            Cancel = btnCancel;
            // Fresh commands are created on each call so bindings pick up the new actions.
            OnAcceptCommand = new MvxCommand(acceptAction);
            OnCancelCommand = new MvxCommand(cancelAction);
        }

        /// <summary>
        /// Resets every layout flag and clears the address so the next popup starts from the
        /// default view.
        /// </summary>
        public void Hide()
        {
            IsShown = false;
            IsSimpleShown = false;
            IsMagicWiFiShown = false;
            CuttedIpAddress = string.Empty;
        }

        /// <summary>
        /// Clears the second line so text from an earlier popup does not remain.
        /// </summary>
        public void ShowSimpleConfirmation(string confirmationText, Action acceptAction, string backgroundImage = null)
        {
            // This sets IsSimpleShown but leaves IsShown as it was, and it leaves the cancel
            // command and the address flag unchanged.
            IsSimpleShown = true;
            Message = confirmationText;
            SecondMessage = string.Empty;
            OnAcceptCommand = new MvxCommand(acceptAction);
            // A null background is stored as null rather than keeping the previous image.
            BackgroundImage = backgroundImage;
            RaisePropertyChanged(() => SecondMessage);
        }

        /// <summary>
        /// Leaves the cancel command as set by any earlier call.
        /// </summary>
        public void ShowSimpleConfirmation(string confirmationText, string secondConfirmationText, Action acceptAction, string backgroundImage = null)
        {
            // This overload never touches IsMagicWiFiShown, so the address form stays active if an
            // earlier call set it and Hide has not run since.
            IsSimpleShown = true;
            Message = confirmationText;
            // The second line is stored as given, so a null here binds as null rather than empty.
            SecondMessage = secondConfirmationText;
            OnAcceptCommand = new MvxCommand(acceptAction);
            BackgroundImage = backgroundImage;
        }

        /// <summary>
        /// Passing a null cancel action sets the cancel command to null, so the cancel button has
        /// nothing to run.
        /// </summary>
        public void ShowSimpleConfirmation(string confirmationText, Action acceptAction, Action cancelAction, string ipAddress, string backgroundImage = null)
        {
            IsSimpleShown = true;
            // Setting both flags to true is what selects the simple form with the address field.
            IsMagicWiFiShown = true;
            Message = confirmationText;
            SecondMessage = string.Empty;
            OnAcceptCommand = new MvxCommand(acceptAction);
            // A null action gives a null command rather than a command with nothing to run.
            OnCancelCommand = cancelAction != null ? new MvxCommand(cancelAction) : null;
            BackgroundImage = backgroundImage;
            // The raw address is passed in, and the property setter cuts it back to its last dot.
            CuttedIpAddress = ipAddress;
            RaisePropertyChanged(() => SecondMessage);
        }
        #endregion
    }
}
