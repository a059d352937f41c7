using System;
using System.Threading;
using System.Threading.Tasks;
using Galnolio.MvvmCross.Core;
using Galnolio.MvvmCross.TranslatePlugin;
using MvvmCross;
using MvvmCross.Commands;

namespace Belvarel
{
    /// <summary>
    /// Timer popup view model
    /// </summary>
    public class TimerPopupViewModel : BasePopupViewModel
    {
        #region Fields

        private bool isCanceled;
        /// <summary>
        /// Each instance has its own timer; a second Show on the same instance replaces it.
        /// </summary>
        private System.Timers.Timer timer;
        private System.Threading.AutoResetEvent autoResetEvent;
        private Action acceptAction;
        private Action cancelAction;
        private string noButtonText;
        private string yesButtonText;
        private string message;
        private int secondCount;
        private MvxCommand onAcceptCommand;
        private MvxCommand onCancelCommand;

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the public Translator
        /// </summary>
        public ITranslatePlugin Translator { get; set; }

        /// <summary>
        /// Gets or sets the No translation
        /// </summary>
        public string NoButtonText
        {
            get { return noButtonText; }
            set { noButtonText = value; RaisePropertyChanged(() => NoButtonText); }
        }

        /// <summary>
        /// Gets or sets the Yes translation
        /// </summary>
        public string YesButtonText
        {
            get { return yesButtonText; }
            set { yesButtonText = value; RaisePropertyChanged(() => YesButtonText); }
        }

        /// <summary>
        /// Gets or sets the popup message
        /// </summary>
        public string Message
        {
            get { return message; }
            set { message = value; RaisePropertyChanged(() => Message); }
        }

        /// <summary>
        /// Gets or sets the remaining seconds count
        /// </summary>
        public int SecondCount
        {
            get { return secondCount; }
            set { secondCount = value; RaisePropertyChanged(() => SecondCount); }
        }

        /// <summary>
        /// Gets command raised when the accept is selected
        /// </summary>
        public MvxCommand OnAcceptCommand
        {
            get
            {
                if (onAcceptCommand == null)
                {
                    onAcceptCommand = new MvxCommand(OnAccept);
                }

                return onAcceptCommand;
            }
        }

        /// <summary>
        /// Gets command raised when the cancel is selected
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
        /// Initializes a new instance of the <see cref="Belvarel.TimerPopupViewModel"/> class.
        /// </summary>
        public TimerPopupViewModel()
        {
            Translator = Mvx.Resolve<ITranslatePlugin>();
        }

        /// <summary>
        /// Shows the popup view
        /// </summary>
        /// <param name="message">The popup message</param>
        /// <param name="btnAccept">The confirmation accept button translation</param>
        /// <param name="btnCancel">The confirmation cancel button translation</param>
        /// <param name="acceptAction">The acceptAction if needed</param>
        public Task <bool> Show(string message, string btnAccept, string btnCancel, int secondCount, Action acceptAction = null, Action cancelAction = null)
        {
            // A fresh wait handle per call; the returned task blocks a pool thread until accept,
            // cancel or the countdown sets it.
            autoResetEvent = new AutoResetEvent(false);
            IsShown = true;
            Message = message;
            YesButtonText = btnAccept;
            NoButtonText = btnCancel;
            SecondCount = secondCount;
            // Ticks once per second; with secondCount 5 the popup accepts on its own after about
            // five ticks.
            timer = new System.Timers.Timer(1000);
            timer.Elapsed += OnTimedEvent;
            timer.AutoReset = true;
            timer.Enabled = true;
            timer.Start();
            this.acceptAction = acceptAction;
            this.cancelAction = cancelAction;

            // The task result is true when cancelled and false when accepted, including accept by
            // timeout.
            return Task.Run(() =>
            {
                autoResetEvent.WaitOne();
                // isCanceled is read after the handle is set, so it reflects the button that
                // released the wait.
                return isCanceled;
            });
        }

        private void OnAccept()
        {
            timer.Stop();
            IsShown = false;
            isCanceled = false;
            // The accept action runs before the waiting task is released.
            acceptAction?.Invoke();
            autoResetEvent.Set();
        }

        private void OnCancel()
        {
            timer.Stop();
            IsShown = false;
            isCanceled = true;
            // The cancel action runs before the waiting task is released.
            cancelAction?.Invoke();
            autoResetEvent.Set();
        }

        private void OnTimedEvent(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Runs on a timer thread, not the UI thread, so the decrement and property change
            // notification come from that thread.
            SecondCount--;
            if (secondCount <= 0)
            {
                // After dispose, OnAccept calls Stop on the same timer again.
                timer.Stop();
                timer.Dispose();
                OnAccept();
            }
        }
    }
}
