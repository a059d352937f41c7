using System;
using Belvarel.DataAccess;
using Belvarel.DataAccess.Entities;
using Belvarel.DataAccess.Repositories;
using Galnolio.MvvmCross.Core;
using Galnolio.MvvmCross.TranslatePlugin;
using MvvmCross;
using MvvmCross.Commands;

namespace Belvarel
{
    /// <summary>
    /// Delivery address popup view model
    /// </summary>
    public class DeliveryAddressPopupViewModel : BasePopupViewModel
    {
        #region Fields

        private UserDbRepository userRepository;
        private string firstName;
        private string lastName;
        private string streetAddress;
        private string zipCode;
        private string city;
        private string country;
        private string orderNote;
        private MvxCommand onAcceptCommand;
        private MvxCommand onCancelCommand;
        private Action cancelAction;
        private Action acceptAction;

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the public Translator
        /// </summary>
        public ITranslatePlugin Translator { get; set; }

        /// <summary>
        /// Gets or sets the first name
        /// </summary>
        public string FirstName
        {
            get { return firstName; }
            set { firstName = value; RaisePropertyChanged(() => FirstName); }
        }

        /// <summary>
        /// Gets or sets the last name
        /// </summary>
        public string LastName
        {
            get { return lastName; }
            set { lastName = value; RaisePropertyChanged(() => LastName); }
        }

        /// <summary>
        /// Gets or sets the street address
        /// </summary>
        public string StreetAddress
        {
            get { return streetAddress; }
            set { streetAddress = value; RaisePropertyChanged(() => StreetAddress); }
        }

        /// <summary>
        /// Gets or sets the zip code
        /// </summary>
        public string ZipCode
        {
            get { return zipCode; }
            set { zipCode = value; RaisePropertyChanged(() => ZipCode); }
        }

        /// <summary>
        /// Gets or sets the city
        /// </summary>
        public string City
        {
            get { return city; }
            set { city = value; RaisePropertyChanged(() => City); }
        }

        /// <summary>
        /// Gets or sets the country
        /// </summary>
        public string Country
        {
            get { return country; }
            set { country = value; RaisePropertyChanged(() => Country); }
        }

        /// <summary>
        /// Gets or sets the order note
        /// </summary>
        public string OrderNote
        {
            get { return orderNote; }
            set { orderNote = value; RaisePropertyChanged(() => OrderNote); }
        }

        /// <summary>
        /// Gets or sets the command raised when the accept button is selected
        /// </summary>
        public MvxCommand OnAcceptCommand
        {
            get
            {
                if (onAcceptCommand == null)
                {
                    // The command is created lazily once and reused for the lifetime of this view
                    // model.
                    onAcceptCommand = new MvxCommand(OnAccept);
                }

                return onAcceptCommand;
            }
        }

        /// <summary>
        /// Gets or sets the command raised when the cancel button is selected
        /// </summary>
        public MvxCommand OnCancelCommand
        {
            get
            {
                if (onCancelCommand == null)
                {
                    onCancelCommand = new MvxCommand(OnCancel);
                }

                return onCancelCommand;
            }
        }

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="Belvarel.DeliveryAddressPopupViewModel"/> class.
        /// </summary>
        public DeliveryAddressPopupViewModel()
        {
            Translator = Mvx.Resolve<ITranslatePlugin>();
            // Uses the shared database connection from the app context; the repository is created
            // once per view model.
            userRepository = new UserDbRepository(BelvarelContext.Instance.DbConnection);
        }

        #region Methods

        /// <summary>
        /// Shows the popup view
        /// </summary>
        /// <param name="cancelAction">The method raised when the popup cancel is selected</param>
        /// <param name="acceptAction">The method raised when the popup accept is selected</param>
        public void Show(Action cancelAction, Action acceptAction)
        {
            IsShown = true;
            this.cancelAction = cancelAction;
            this.acceptAction = acceptAction;

            // Loading is fire-and-forget: Show returns before the saved address arrives, and the
            // fields fill in once the repository call completes.
            LoadDeliveryAddress();
        }

        /// <summary>
        /// Hides the popup view
        /// </summary>
        public void Hide()
        {
            IsShown = false;
        }

        private async void LoadDeliveryAddress()
        {
            // An exception thrown here cannot reach the caller of Show because the method is async
            // void.
            var address = await userRepository.GetUserDeliveryAddress();

            // With no saved address the fields keep whatever values they held from the last time
            // the popup was shown.
            if (address != null)
            {
                FirstName = address.FirstName;
                LastName = address.LastName;
                StreetAddress = address.StreetAddress;
                ZipCode = address.ZipCode;
                City = address.City;
                Country = address.Country;
            }
        }

        private void OnAccept()
        {
            // OrderNote is not part of the saved address; only name and location fields are
            // stored.
            var address = new UserDeliveryAddress
            {
                FirstName = this.FirstName,
                LastName = this.LastName,
                StreetAddress = this.StreetAddress,
                ZipCode = this.ZipCode,
                City = this.City,
                Country = this.Country
            };

            // The repository call's result is not awaited, so the popup closes without waiting for
            // or checking the save.
            userRepository.AddUserDeliveryAddress(address);

            // The popup closes after the save call regardless of whether the fields were filled.
            IsShown = false;
            acceptAction?.Invoke();
        }

        private void OnCancel()
        {
            IsShown = false;
            cancelAction?.Invoke();
        }

        #endregion
    }
}
