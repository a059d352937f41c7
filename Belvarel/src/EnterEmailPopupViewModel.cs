using System;
using Belvarel.Utils;
using Galnolio.MvvmCross.Core;
using Galnolio.MvvmCross.TranslatePlugin;
using MvvmCross;
using MvvmCross.Commands;

namespace Belvarel
{
    /// <summary>
    /// Enter email popup view model
    /// </summary>
    public class EnterEmailPopupViewModel : BasePopupViewModel
    {
        #region Fields

        private Action acceptAction;
        private string message;
        private string accept;
        private string cancel;
        private string email;
        private MvxCommand onAcceptCommand;
        private MvxCommand onCancelCommand;
        /// <summary>
        /// Starts true so no error is shown before the user first presses accept.
        /// </summary>
        private bool isEmailValid = true;

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the public Translator
        /// </summary>
        public ITranslatePlugin Translator { get; set; }

        /// <summary>
        /// Gets or sets the popup message
        /// </summary>
        public string Message
        {
            get { return message; }
            set { message = value; RaisePropertyChanged(() => Message); }
        }

        /// <summary>
        /// Gets or sets the popup accept translation
        /// </summary>
        public string Accept
        {
            get { return accept; }
            set { accept = value; RaisePropertyChanged(() => Accept); }
        }

        /// <summary>
        /// Gets or sets the popup cancel translation
        /// </summary>
        public string Cancel
        {
            get { return cancel; }
            set { cancel = value; RaisePropertyChanged(() => Cancel); }
        }

        /// <summary>
        /// Gets or sets the email
        /// </summary>
        public string Email
        {
            get { return email; }
            set
            {
                email = value;
                RaisePropertyChanged(() => Email);

                // Typing any non-empty text clears the error flag; clearing the field leaves the
                // flag as it was, so an error stays visible until new text is entered.
                if (!string.IsNullOrEmpty(value))
                {
                    IsEmailValid = true;
                }
            }
        }

        public bool IsEmailValid
        {
            get { return isEmailValid; }
            set { isEmailValid = value; RaisePropertyChanged(() => IsEmailValid); }
        }

        /// <summary>
        /// Gets or sets command raised when the accept is selected
        /// </summary>
        public MvxCommand OnAcceptCommand
        {
            get { return onAcceptCommand; }
            set { onAcceptCommand = value; RaisePropertyChanged(() => OnAcceptCommand); }
        }

        /// <summary>
        /// Gets or sets command raised when the cancel is selected
        /// </summary>
        public MvxCommand OnCancelCommand
        {
            get { return onCancelCommand; }
            set { onCancelCommand = value; RaisePropertyChanged(() => OnCancelCommand); }
        }

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="Belvarel.EnterEmailPopupViewModel"/> class.
        /// </summary>
        public EnterEmailPopupViewModel()
        {
            Translator = Mvx.Resolve<ITranslatePlugin>();
        }

        /// <summary>
        /// Shows the popup view
        /// </summary>
        /// <param name="message">The popup message</param>
        /// <param name="btnAccept">The popup accept translation</param>
        /// <param name="btnCancel">The popup cancel translation</param>
        /// <param name="acceptAction">The method raised when the popup accept is selected</param>
        /// <param name="cancelAction">The method raised when the popup cancel is selected</param>
        public void Show(string message, string btnAccept, string btnCancel, Action acceptAction, Action cancelAction)
        {
            IsShown = true;
            Message = message;
            Accept = btnAccept;
            Cancel = btnCancel;

            // Accept is stored and wrapped so the e-mail can be checked before the caller's action
            // runs; cancel is wired directly and runs without any check.
            this.acceptAction = acceptAction;
            OnAcceptCommand = new MvxCommand(AcceptClicked);
            OnCancelCommand = new MvxCommand(cancelAction);
        }

        /// <summary>
        /// Hides the popup view
        /// </summary>
        public void Hide()
        {
            IsShown = false;
        }

        private void AcceptClicked()
        {
            // Validation uses the backing field; a null or empty address is treated by
            // TextHelper.IsValidEmail, and on failure the popup stays open with the error flag
            // set.
            if (!TextHelper.IsValidEmail(email))
            {
                IsEmailValid = false;
                return;
            }

            // The popup is not hidden here; the accept action is expected to close it.
            acceptAction?.Invoke();
        }
    }
}
