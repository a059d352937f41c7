/*
 * Drives the login screen: it holds the name, phone and password fields, with an error flag and
 * message for each, and an accept command that signs the user in. Accept checks all three fields
 * and then fetches photographer data, using the password as the token ("demo" when it is blank).
 * It then runs a fixed list of steps in order: save the user details, download images and
 * settings, store the photographer in the shared State, and load local images. A progress
 * indicator advances after each step. On success it registers the notification hub with the
 * lowercased token and opens the promotion screen if a promotion image came back, or the format
 * selection screen if not.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Belvarel.DataAccess;
using Belvarel.Interfaces;

namespace Belvarel
{
    using MvvmCross.IoC;

    public class LoginViewModel : BelvarelBaseViewModel
    {
        /// <summary>
        /// Injected hub. The constructor unregisters it for an inactive subscription, and it is
        /// registered again only at the end of a successful Accept.
        /// </summary>
        private INotificationHub notificationHub;

        private string nameInput;

        private string phoneInput;

        private string passwordInput;

        private string phoneError;

        private string passwordError;

        private bool showNameError;

        private bool showPhoneError;

        private bool showPasswordError;

        private MvvmCross.Commands.MvxCommand onAccept;

        public string NameInput
        {
            get
            {
                return nameInput;
            }

            set
            {
                nameInput = value;
                // Input longer than 20 characters is cut to its first 20, so a 25-character name
                // keeps characters 0 to 19. A null value passes through unchanged.
                if (nameInput != null && nameInput.Length > 20)
                {
                    nameInput = nameInput.Substring(0, 20);
                }

                // Any edit hides this field's error, so an old message does not stay up while the
                // user types. The phone and password setters do the same.
                ShowNameError = false;
                RaisePropertyChanged(() => NameInput);
            }
        }

        public string PhoneInput
        {
            get
            {
                return phoneInput;
            }

            set
            {
                phoneInput = value;
                ShowPhoneError = false;
                RaisePropertyChanged(() => PhoneInput);
            }
        }

        public string PasswordInput
        {
            get
            {
                return passwordInput;
            }

            set
            {
                passwordInput = value;
                ShowPasswordError = false;
                RaisePropertyChanged(() => PasswordInput);
            }
        }

        /// <summary>
        /// Message text chosen by ValidatePhone. Whether it is shown depends on ShowPhoneError, not
        /// on this value.
        /// </summary>
        public string PhoneError
        {
            get
            {
                return phoneError;
            }

            set
            {
                phoneError = value;
                RaisePropertyChanged(() => PhoneError);
            }
        }

        public string PasswordError
        {
            get
            {
                return passwordError;
            }

            set
            {
                passwordError = value;
                RaisePropertyChanged(() => PasswordError);
            }
        }

        public bool ShowNameError
        {
            get
            {
                return showNameError;
            }

            set
            {
                showNameError = value;
                RaisePropertyChanged(() => ShowNameError);
            }
        }

        public bool ShowPhoneError
        {
            get
            {
                return showPhoneError;
            }

            set
            {
                showPhoneError = value;
                RaisePropertyChanged(() => ShowPhoneError);
            }
        }

        public bool ShowPasswordError
        {
            get
            {
                return showPasswordError;
            }

            set
            {
                showPasswordError = value;
                RaisePropertyChanged(() => ShowPasswordError);
            }
        }

        public MvvmCross.Commands.MvxCommand OnAccept
        {
            get
            {
                // The command is built once on first read and reused after that. Its lambda calls
                // Accept and discards the returned task.
                if (onAccept == null)
                {
                    onAccept = new MvvmCross.Commands.MvxCommand(() =>
                    {
                        Accept();
                    });
                }

                return onAccept;
            }
        }

        public LoginViewModel(INotificationHub notificationHub)
        {
            this.notificationHub = notificationHub;

            // When the stored photographer's subscription is inactive, name and phone are filled
            // in from the last session and the password is cleared.
            if (State.Photographer != null && State.Photographer.SubscriptionIsInactive)
            {
                NameInput = State.UserName;
                PhoneInput = State.UserPhone;
                PasswordInput = string.Empty;

                notificationHub.UnregisterAzureNotificationHub();
            }
        }

        /// <summary>
        /// Accept calls this before validating. Each Validate method only ever sets its flag to
        /// true and then returns the negated flag, so stale true values would fail a field that is
        /// now valid.
        /// </summary>
        private void ClearErrors()
        {
            ShowNameError = false;
            ShowPhoneError = false;
            ShowPasswordError = false;
        }

        private bool ValidateName()
        {
            // Null becomes empty so that the Trim below cannot throw. Assigning through the
            // property also clears ShowNameError. A name made only of spaces still fails.
            if(string.IsNullOrEmpty(NameInput))
            {
                NameInput = string.Empty;
            }

            if (string.IsNullOrEmpty(NameInput.Trim()))
            {
                ShowNameError = true;
            }

            return !ShowNameError;
        }

        private bool ValidatePhone()
        {
            if (string.IsNullOrEmpty(PhoneInput))
            {
                PhoneError = Translator.GetText("PhoneNumberEmptyError");
                ShowPhoneError = true;
            }
            else if (PhoneInput.Replace("+", string.Empty).Length < 6)
            {
                // Plus signs are not counted: "+12345" leaves 5 characters and fails, while
                // "+123456" leaves 6 and passes.
                PhoneError = Translator.GetText("PhoneNumberLessThan6Error");
                ShowPhoneError = true;
            }

            return !ShowPhoneError;
        }

        private bool ValidatePassword(string password)
        {
            // The checks run in order and the first failure sets the message: empty, then shorter
            // than 4 characters, then no network. The "demo" fallback from Accept has exactly 4
            // characters, so it passes the length check.
            if (string.IsNullOrEmpty(password))
            {
                PasswordError = Translator.GetText("PasswordEmptyError");
                ShowPasswordError = true;
            }
            else if (password.Length < 4)
            {
                PasswordError = Translator.GetText("PasswordNotValidError");
                ShowPasswordError = true;
            }
            else if (!Reachability.CheckNetworkConnection())
            {
                PasswordError = Translator.GetText("PasswordNoConnectionError");
                ShowPasswordError = true;
            }

            return !ShowPasswordError;
        }

        public async Task Accept()
        {
            await Task.Run(() => { ProgressIndicator.Show(); });
            await Task.Run(() => { ProgressIndicator.SetTransferToDownload(); });

            float percentage = 0;

            ProgressIndicator.SetPercentage((int)percentage);

            ClearErrors();

            // The password field doubles as the photographer token, and a blank one becomes "demo"
            // before validation.
            string photographerToken = PasswordInput;

            if (string.IsNullOrEmpty(photographerToken))
            {
                photographerToken = "demo";
            }

            // All three validators run, with no short-circuit, so every invalid field shows its
            // error at the same time.
            bool validName = ValidateName();
            bool validPhone = ValidatePhone();
            bool validPassword = ValidatePassword(photographerToken);

            string promotionImage = null;

            if (validName && validPhone && validPassword)
            {
                try
                {
                    //photographer data
                    var photographer = await Task.Run(() => PhotographerManager.GetPhotographerData(photographerToken.ToLower()));

                    // The steps are only collected here and run after the photographer check
                    // below, so none of them execute for a null or inactive photographer. The
                    // delegates capture photographer and promotionImage, and a step writes
                    // promotionImage, which is read after the loop.
                    var actionList = new List<Func<Task<bool>>>();

                    //PhotographerManager.SaveUserData
                    actionList.Add(() => { PhotographerManager.SaveUserData(NameInput.Trim(), PhoneInput); State.UserName = NameInput.Trim(); State.UserPhone = PhoneInput; return Task.FromResult(true); });

                    //PhotographerManager.GetBackgroundImage
                    actionList.Add(async () => { State.BackgroundImage = await PhotographerManager.GetBackgroundImage(photographer); return true; });

                    //PhotographerManager.GetLogoImage
                    actionList.Add(async () => { State.LogoImage = await PhotographerManager.GetLogoImage(photographer); return true; });

                    //PhotographerManager.GetPromotionImage
                    actionList.Add(async () => { promotionImage = await PhotographerManager.GetPromotionImage(photographer, true); return true; });

                    //PhotographerManager.SaveModificationDate
                    actionList.Add(() => { PhotographerManager.SaveModificationDate(photographer); return Task.FromResult(true); });

                    actionList.Add(async () => { await PhotographerManager.GetProductsImages(); return true; });

                    actionList.Add(async () => { State.GsmTransferEnabled = await PhotographerManager.GetGsmTransfer(); return true; });

                    // The shared State.Photographer is replaced only at this point, after the
                    // image and setting steps have finished. The token registration after the loop
                    // reads it from here.
                    actionList.Add(() => { State.Photographer = photographer; PhotographerManager.SavePhotographerToken(photographer.Token); return Task.FromResult(true); });

                    // Local images load only when the permission check succeeds. They are appended
                    // to any existing State.Images rather than replacing it.
                    actionList.Add(async () => {   var localImageRepository = new LocalImageRepository(BelvarelContext.Instance.DbConnection);

                        if (await localImageRepository.CheckPermissions())
                        {
                            // AllImagesInitialized is a static flag on the repository type, so
                            // resetting it affects every instance. It is reset before Initialize
                            // runs.
                            LocalImageRepository.AllImagesInitialized = false;                         
                            await localImageRepository.Initialize();

                            var localimages = await localImageRepository.GetNextImages();

                            if (localimages!= null && localimages.Count > 0)
                            {
                                if (State.Images == null)
                                {
                                    State.Images = localimages;
                                }
                                else
                                {
                                    State.Images.AddRange(localimages);
                                }
                            }
                        } 
                      return true; });

                    // A null photographer and an inactive subscription both produce the same error
                    // as a bad token. The indicator is hidden before each early return.
                    if (photographer == null)
                    {
                        PasswordError = Translator.GetText("PasswordNotValidError");
                        ShowPasswordError = true;
                        ProgressIndicator.Hide();
                        return;
                    }
                    else if (photographer.SubscriptionIsInactive)
                    {
                        PasswordError = Translator.GetText("PasswordNotValidError");
                        ShowPasswordError = true;
                        ProgressIndicator.Hide();
                        return;
                    }
                    else
                    {
                        // This is integer division: with the nine steps here, 100 / 9 gives 11.
                        // The bar then moves 11, 22 and so on up to 99.
                        float percentageDiff = 100 / actionList.Count;

                        foreach (var action in actionList)
                        {
                            // Task.Run unwraps the Task<bool> each delegate returns, so a step
                            // finishes before the next one starts and before the percentage moves.
                            // The bool results are not used.
                            await Task.Run(() => action.Invoke());
                            percentage += percentageDiff;
                            ProgressIndicator.SetPercentage((int)percentage);
                        }
                    }
                    
                    // The promotion step filled promotionImage. If it is not empty, the promotion
                    // screen is opened, and it reads the image back from State.PromotionImage.
                    if (!string.IsNullOrEmpty(promotionImage))
                    {
                        State.PromotionImage = promotionImage;

                        notificationHub.RegisterAzureNotificationHub(State.Photographer.Token.ToLower());

                        // The password field and the local token copy are cleared before
                        // navigation in both branches.
                        PasswordInput = string.Empty;
                        photographerToken = string.Empty;

                        ShowViewModel<PromotionViewModel>();
                    }
                    else
                    {
                        notificationHub.RegisterAzureNotificationHub(State.Photographer.Token.ToLower());

                        PasswordInput = string.Empty;
                        photographerToken = string.Empty;

                        ShowViewModel<SelectDefaultFormatViewModel>();
                    }
                }
                catch (Exception ex)
                {
                    // Only a WebException wrapped as the inner exception shows the no-connection
                    // message on the password field. Every exception goes to ExceptionHandler.
                    if (ex.InnerException is System.Net.WebException)
                    {
                        PasswordError = Translator.GetText("PasswordNoConnectionError");
                        ShowPasswordError = true;
                    }

                    ExceptionHandler(ex);
                    ProgressIndicator.Hide();
                }
            }

            // This line is reached after a validation failure, after a success and after a caught
            // exception, so the indicator is hidden on each of those paths.
            ProgressIndicator.Hide();
        }
    }
}
