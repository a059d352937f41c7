/*
 * A popup view model for transfer progress that gives bound views a direction label, a percentage
 * text and an optional cancel button. The four labels are captured at construction, and the Set
 * methods switch TransferDirection or PercentageProgress among them, each setter raising a change
 * notification. Cancellation depends on two pieces of state, the CancelAction delegate and the
 * IsCancelable flag, and the command only invokes the delegate when both allow it. Callers show
 * the popup, feed it progress, then hide it.
 */
using Galnolio.MvvmCross.Core;
using Galnolio.MvvmCross.TranslatePlugin;
using MvvmCross.Commands;
using MvvmCross.Localization;
using MvvmCross;
using System;

namespace Belvarel
{
    public class ProgressIndicatorViewModel : BasePopupViewModel, IProgressIndicator
    {
        #region Private properties

        /// <summary>
        /// Labels are supplied once by the constructor; tryNumberLabel is used as a composite
        /// format string with the try number as {0} and the percentage as {1}.
        /// </summary>
        string downloadLabel, uploadLabel, synchronizationLabel, tryNumberLabel;
        string transferDirection, percentageProgress;
        bool isCancelable;
        Action cancelAction;

        #endregion

        #region Public Commands & events

        public void Show()
        {
            IsShown = true;
        }

        public void Hide()
        {
            IsShown = false;
        }
        #endregion

        #region Public Properties

        public ITranslatePlugin Translator { get; set; }

        public string TransferDirection
        {
            get
            {
                return transferDirection;
            }

            set
            {
                transferDirection = value;
                RaisePropertyChanged(() => TransferDirection);
            }
        }

        public string PercentageProgress
        {
            get
            {
                // A null or empty value reads as an empty string, so clearing the progress hides
                // the percent sign too; for example, a stored "42" reads as "42%".
                if (!string.IsNullOrEmpty(percentageProgress))
                {
                    return percentageProgress + "%";
                }

                return string.Empty;
            }

            set
            {
                percentageProgress = value;
                RaisePropertyChanged(() => PercentageProgress);
            }
        }

        public bool IsCancelable
        {
            get
            {
                return isCancelable;
            }
            set
            {
                isCancelable = value;
                RaisePropertyChanged(() => IsCancelable);
                // Changing cancelability re-notifies the button text and the command so bound
                // views query them again.
                RaisePropertyChanged(() => CancelText);
                RaisePropertyChanged(() => CancelActionCommand);
            }
        }

        public string CancelText
        {
            get
            {
                return Translator.GetText("CancelButton");
            }
        }

        public Action CancelAction
        {
            get
            {
                return cancelAction;
            }
            set
            {
                cancelAction = value;
                RaisePropertyChanged(() => CancelAction);
            }
        }

        public MvxCommand CancelActionCommand
        {
            get
            {
                // A new command is returned on every read, and the two conditions are checked when
                // it executes, not when it was fetched.
                return new MvxCommand(() =>
                {
                    if (cancelAction != null && isCancelable)
                    {
                        cancelAction();
                    }
                });
            }
        }

        #endregion

        #region Constructor

        public ProgressIndicatorViewModel(string downloadLabel, string uploadLabel, string synchronizationLabel, string tryNumberLabel)
        {
            this.downloadLabel = downloadLabel;
            this.uploadLabel = uploadLabel;
            this.synchronizationLabel = synchronizationLabel;
            this.tryNumberLabel = tryNumberLabel;
            Translator = Mvx.Resolve<ITranslatePlugin>();
        }


        #endregion

        #region Public methods

        public void Show(string transferDirection)
        {
            IsShown = true;
            TransferDirection = transferDirection;
        }

        public void SetPercentage(int percentage)
        {
            PercentageProgress = percentage.ToString();
        }

        public void SetTryNumberAndPercentage(int tryNumber, int percentage)
        {
            // The formatted text also gets "%" appended when it is read back through
            // PercentageProgress.
            PercentageProgress = string.Format(tryNumberLabel, tryNumber, percentage.ToString());
        }

        public void SetTransferToDownload()
        {
            TransferDirection = downloadLabel;
        }

        public void SetTransferToUpload()
        {
            TransferDirection = uploadLabel;
        }

        public void SetSynchronization()
        {
            TransferDirection = synchronizationLabel;
        }

        #endregion
    }
}
