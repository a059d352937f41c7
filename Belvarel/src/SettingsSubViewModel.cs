/*
 * Holds the editable user settings (name, phone and the GSM transfer flag), loaded from State and
 * saved back through PhotographerManager. oldName, oldPhone and oldGsmMode form the saved
 * baseline. Each input setter calls CheckIfSomethingChanged to compare against that baseline and
 * mirror the result into State.SomethingChanged. OnCreate, and OnResume when
 * State.ResetSettingsFields is set, reload the inputs first and then the baseline. Save validates
 * both fields, shows errors through the ShowNameError and ShowPhoneError pairs, and on success
 * stores the values and moves the baseline, while OnShow checks in the background whether an
 * archived order exists that can be resent.
 */
using System;
using MvvmCross.Commands;
using Galnolio.MvvmCross.Logger;
using Belvarel.DataAccess.Repositories.Order;
using Belvarel.DataAccess;

namespace Belvarel
{
	public class SettingsSubViewModel : BelvarelBaseViewModel
	{
		private string oldName;
		private string oldPhone;
		private bool oldGsmMode;

		private string nameInput;
		public string NameInput
		{
			get { return nameInput; }
			set
			{
				nameInput = value;
				// Runs before the 20-character cut below, so the change check sees the untruncated
				// value.
				CheckIfSomethingChanged();

				//limit to 20 Characters
				if (nameInput != null && nameInput.Length > 20)
				{
					nameInput = nameInput.Substring(0, 20);
				}

				// Typing clears any name error, and this setter also empties NameError.
				ShowNameError = false;
				RaisePropertyChanged(() => NameInput);
			}
		}


		private string phoneInput;
		public string PhoneInput
		{
			get { return phoneInput; }
			set
			{
                // Null input is ignored; an emptied field is kept so saving reports it.
                if (value == null)
                    return;

				//reject '+' symbol in the middle of input
				if (value.IndexOf('+') > 0)
				{
					// Raising without storing makes the view rebind to the previous value, which
					// undoes the keystroke; "12+3" has '+' at index 2 and is rejected, while
					// "+123" has it at index 0 and passes.
					RaisePropertyChanged(() => PhoneInput);
					return;
				}

				//reject more than one '+' in input
				int plusCount = value.Split(new char[] { '+' }).Length - 1;
				// Split yields one more piece than there are '+' signs: "++12" passes the check
				// above but splits into three pieces, giving plusCount 2.
				if (plusCount > 1)
				{
					RaisePropertyChanged(() => PhoneInput);
					return;
				}

				phoneInput = value;
				CheckIfSomethingChanged();
				ShowPhoneError = false;
				RaisePropertyChanged(() => PhoneInput);
			}
		}


		public string LogoImage
		{
			get { return State.LogoImage; }
			set
			{
				State.LogoImage = value;
				RaisePropertyChanged(() => LogoImage);
			}
		}

		private string nameError;
		public string NameError
		{
			get { return nameError; }
			set
			{
				nameError = value;
				RaisePropertyChanged(() => NameError);
			}
		}

		private bool showNameError;
		public bool ShowNameError
		{
			get { return showNameError; }
			set
			{
				showNameError = value;
				// Hiding an error also clears its text; ValidateName and ValidatePhone report
				// validity from these flags.
				if (!showNameError)
					NameError = string.Empty;

				RaisePropertyChanged(() => ShowNameError);
			}
		}

		private string phoneError;
		public string PhoneError
		{
			get { return phoneError; }
			set
			{
				phoneError = value;
				RaisePropertyChanged(() => PhoneError);
			}
		}

		private bool showPhoneError;
		public bool ShowPhoneError
		{
			get { return showPhoneError; }
			set
			{
				showPhoneError = value;
				if (!showPhoneError)
					PhoneError = string.Empty;

				RaisePropertyChanged(() => ShowPhoneError);
			}
		}

		/// <summary>
		/// Starts as true until ResetFields loads the stored setting.
		/// </summary>
		private bool gsmModeChecked = true;
		public bool GsmModeChecked
		{
			get { return gsmModeChecked; }
			set
			{
				gsmModeChecked = value;
				CheckIfSomethingChanged();
				RaisePropertyChanged(() => GsmModeChecked);
			}
		}

		private bool somethingChanged;
		public bool SomethingChanged
		{
			get { return somethingChanged; }
			set
			{
				somethingChanged = value;
				// Mirrored to State so the flag outlives this view model, and ResetFields reads it
				// back.
				State.SomethingChanged = somethingChanged;
				RaisePropertyChanged(() => SomethingChanged);
			}
		}

		private bool showResendLastOrder;
		public bool ShowResendLastOrder
		{
			get { return showResendLastOrder; }
			set
			{
				showResendLastOrder = value;
				RaisePropertyChanged(() => ShowResendLastOrder);
			}
		}

		MvxCommand onYes;
		public MvxCommand OnYes
		{
			get
			{
				// Created lazily and cached, so bindings get the same command instance each time.
				if (onYes == null)
					onYes = new MvxCommand(() => { GsmModeChecked = true; });
				return onYes;
			}
		}

		MvxCommand onNo;
		public MvxCommand OnNo
		{
			get
			{
				if (onNo == null)
					onNo = new MvxCommand(() => { GsmModeChecked = false; });
				return onNo;
			}
		}

		MvxCommand onSave;
		public MvxCommand OnSave
		{
			get
			{
				if (onSave == null)
					onSave = new MvxCommand(Save);
				return onSave;
			}
		}

		MvxCommand onReadMore;
		public MvxCommand OnReadMore
		{
			get
			{
				if (onReadMore == null)
					onReadMore = new MvxCommand(PrivacyReadMore);
				return onReadMore;
			}
		}

		MvxCommand onSendLastOrder;
		public MvxCommand OnSendLastOrder
		{
			get
			{
				if (onSendLastOrder == null)
					onSendLastOrder = new MvxCommand(SendLastOrder);
				return onSendLastOrder;
			}
		}

		public SettingsSubViewModel()
		{}

        public override void OnCreate(object parameter)
        {
            base.OnCreate(parameter);
            ResetFields();
            SetupOldFields();
        }

		public override void OnResume(object parameter = null)
		{
            base.OnResume(parameter);
            // Reloads only when State asks for it, then clears the request so later resumes keep
            // the user's edits.
            if (State.ResetSettingsFields)
            {
                ResetFields();
                SetupOldFields();
                State.ResetSettingsFields = false;
            }
        }

        public override void OnShow()
        {
            base.OnShow();

			//check if user have something to resend
			RunInAsync(CheckArchive);
        }

		public void ResetFields()
		{
            // Each assignment runs its setter's change check, and SomethingChanged is then
            // overwritten with the flag stored in State.
            NameInput = State.UserName;
			// The setter ignores a null phone from State, so the previous input stays.
			PhoneInput = State.UserPhone;
			GsmModeChecked = State.GsmTransferEnabled;
			SomethingChanged = State.SomethingChanged;
		}

		void Save()
		{
			ClearErrors();

			bool isNameValid = ValidateName();
			// Both validators run before the check, so name and phone errors can show together.
			bool isPhoneValid = ValidatePhone();

			if (isNameValid && isPhoneValid)
			{
				try
				{
                    // If either call throws, State and the baseline stay unchanged and the edits
                    // remain pending.
                    PhotographerManager.SaveUserData(NameInput, PhoneInput);
                    PhotographerManager.SaveGsmTransfer(GsmModeChecked);
					State.UserName = NameInput;
					State.UserPhone = PhoneInput;
					State.GsmTransferEnabled = GsmModeChecked;

					// Moves the baseline to the saved values, so later edits are compared against
					// them.
					SetupOldFields();
					SomethingChanged = false;
				}
				catch (Exception e)
				{
					ExceptionHandler(e);
				}
			}
		}

		void PrivacyReadMore()
		{
			ShowViewModel<PrivatePolicyViewModel>();
		}

		void SendLastOrder()
		{
			// Records this view model's type in State before navigating to the transfer method
			// screen.
			State.CurrentViewModel = GetType();
			ShowViewModel<TransferMethodViewModel>();
		}

		bool CheckIfSomethingChanged()
		{
			// When any value is empty, the method returns false without touching SomethingChanged,
			// so the previous flag stays.
			if (string.IsNullOrEmpty(NameInput) ||
				string.IsNullOrEmpty(oldName) ||
				string.IsNullOrEmpty(PhoneInput) ||
				string.IsNullOrEmpty(oldPhone))
					return false;

			// string.Equals is ordinal and case sensitive, so a change in letter case alone counts
			// as a change.
			SomethingChanged = !NameInput.Equals(oldName) ||
							   !PhoneInput.Equals(oldPhone) ||
							   GsmModeChecked != oldGsmMode;
			return SomethingChanged;
		}

		void SetupOldFields()
		{
			oldName = State.UserName;
			oldPhone = State.UserPhone;
			oldGsmMode = State.GsmTransferEnabled;
		}

		void ClearErrors()
		{
			ShowNameError = false;
			ShowPhoneError = false;
		}

		bool ValidateName()
		{
			if (string.IsNullOrEmpty(NameInput))
			{
				NameError = Translator.GetText("NameAndSurnameError");
				ShowNameError = true;
			}

			// Depends on ClearErrors having reset ShowNameError first; otherwise an earlier error
			// would still count.
			return !ShowNameError;
		}

		bool ValidatePhone()
		{
			if (string.IsNullOrEmpty(PhoneInput))
			{
				PhoneError = Translator.GetText("PhoneNumberEmptyError");
				ShowPhoneError = true;
			}
			else if (PhoneInput.Replace("+", string.Empty).Length < 6)
			{
				PhoneError = Translator.GetText("PhoneNumberLessThan6Error");
				ShowPhoneError = true;
			}
			return !ShowPhoneError;
		}

		async void CheckArchive()
		{
			try
			{
                // A new repository is made for each check; on failure the error is logged and
                // ShowResendLastOrder keeps its previous value.
                ShowResendLastOrder = await new OrderRepository(BelvarelContext.Instance.DbConnection, BelvarelContext.Instance.WSUrl).ArchivedOrderExist();
			}
			catch (Exception e)
			{
                Logger.Instance.Error($"{e}");
			}
		}
	}
}
