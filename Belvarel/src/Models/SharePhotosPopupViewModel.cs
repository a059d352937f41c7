/*
 * Drives a popup that shows translated text, closes itself after 4.5 seconds unless it is closed
 * first, and can save a do-not-show-again setting when the user accepts. Show loads the three
 * texts through the translator, renews the cancellation source and starts the delayed close. Hide
 * clears IsShown and cancels the pending delay. OnAccept saves the setting as the string "True"
 * only when the checkbox is checked, and then hides the popup.
 */
using Galnolio.MvvmCross.Core;
using Galnolio.MvvmCross.TranslatePlugin;
using Belvarel.DataAccess;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Localization;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Belvarel.Models
{
    public class SharePhotosPopupViewModel : BasePopupViewModel
    {
        private readonly SettingsDbRepository settingsRepository;
        /// <summary>
        /// Renewed on each show, so a Hide cancels only the delay of the current show.
        /// </summary>
        private CancellationTokenSource cancellationTokenSource;
        public ITranslatePlugin Translator { get; set; }
        private string message;
        public string Message
        {
            get => message;
            set {
                message = value;
                RaisePropertyChanged(() => Message);
            }
        }
        private string ok;
        public string Ok
        {
            get => ok;
            set {
                ok = value;
                RaisePropertyChanged(() => Ok);
            }
        }
        private string doNotShowAgain;
        public string DoNotShowAgain
        {
            get => doNotShowAgain;
            set {
                doNotShowAgain = value;
                RaisePropertyChanged(() => DoNotShowAgain);
            }
        }
        private bool isDoNotShowAgainChecked;
        public bool IsDoNotShowAgainChecked
        {
            get => isDoNotShowAgainChecked;
            set
            {
                isDoNotShowAgainChecked = value;
                RaisePropertyChanged(() => IsDoNotShowAgainChecked);
            }
        }
        private MvxCommand onAcceptCommand;
        public MvxCommand OnAcceptCommand
        {
            get
            {
                // The command is created on first read and reused afterwards.
                return onAcceptCommand ??= new MvxCommand(OnAccept);
            }
        }

        public SharePhotosPopupViewModel()
        {
            Translator = Mvx.Resolve<ITranslatePlugin>();
            settingsRepository = new SettingsDbRepository(BelvarelContext.Instance.DbConnection);
            cancellationTokenSource = new CancellationTokenSource();
        }

        public void Show()
        {
            IsShown = true;
            Message = Translator.GetText("SharePhotosMessage");
            Ok = Translator.GetText("Ok");
            DoNotShowAgain = Translator.GetText("DoNotShowAgain");
            // A cancelled source stays cancelled, so reusing one that an earlier Hide cancelled
            // would end the new delay at once.
            cancellationTokenSource = new CancellationTokenSource();
            // The call is not awaited. ClosePopupAfterDelay is async void, so Show returns
            // immediately while the timer runs.
            ClosePopupAfterDelay();
        }

        public void Hide()
        {
            IsShown = false;
            cancellationTokenSource?.Cancel();
        }

        private void OnAccept()
        {
            if (IsDoNotShowAgainChecked)
            {
                settingsRepository.SaveSettings(nameof(SettingValueName.DoNotShowAgainSharePhoto), true.ToString());
            }
            Hide();
        }

        private async void ClosePopupAfterDelay()
        {
            try
            {
                // Cancelling the token ends the 4500 ms wait early by throwing, and the empty
                // catch below swallows that exception.
                await Task.Delay(4500, cancellationTokenSource.Token);
            }
            catch (Exception) { }
            // After a cancel, IsShown is already false, so Hide runs here only when the timer ran
            // out while the popup was still open.
            if (IsShown)
            {
                Hide();
            }
        }
    }
}
