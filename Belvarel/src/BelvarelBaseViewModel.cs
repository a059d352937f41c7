/*
 * Base view model for the app's screens. It resolves shared services and ViewState from the
 * MvvmCross container, builds a progress indicator and a confirmation popup, and records screen
 * history in ViewState. A back command runs a one-shot BackAction if one is set and otherwise
 * closes the screen. Resuming calls the OnShow hook, and the exception helpers only log.
 */
using System;
using MvvmCross.Commands;
using MvvmCross;
using Galnolio.MvvmCross.Core;
using Galnolio.MvvmCross.Logger;
using Galnolio.MvvmCross.TranslatePlugin;
using Belvarel.DataAccess;

namespace Belvarel
{
    public class BelvarelBaseViewModel : BaseViewModel
    {
        public ProgressIndicatorViewModel ProgressIndicator { get; private set; }
        public PopupConfirmationViewModel ConfirmationPopup { get; private set; }
        public INotificator Notificator { get; private set; }
        public ViewState State { get; private set; }
        public ITranslatePlugin Translator { get; set; }
        public IImageManager ImageManager { get; set; }
        public Interfaces.IReachability Reachability { get; set; }
        #region Properties

        public System.Action BackAction { get; set; }

        Type backViewModel;
        public Type BackViewModel
        {
            get
            {
                return backViewModel;
            }
            set
            {
                this.backViewModel = value;
            }
        }

        public static bool OnBackCommandExecuted { get; set; }

        /// <summary>
        /// Read straight from the shared state, with no change notification, so a binding sees a
        /// new value only when it reads this property again.
        /// </summary>
        public string BackgroundImage
        {
            get
            {
                return State.BackgroundImage;
            }
        }


		protected MvxCommand onBackCommand;
		public virtual MvxCommand OnBackCommand
		{
			get
			{
                // Created on first read. A command assigned through the setter replaces it.
                return onBackCommand ?? (onBackCommand = new MvxCommand(() =>
                {
                    if (this.BackAction != null)
                    {
                        var action = this.BackAction;
                        // BackAction is cleared before it runs, so it fires once and can set a new
                        // BackAction without that being wiped.
                        this.BackAction = null;
                        action();
                    }
                    else
                    {
                        Close(this);
                    }

                }));
			}
            set
            {
                this.onBackCommand = value;
            }
		}
        #endregion

        /// <summary>
        /// Every service below is resolved from the container, so all of them must be registered
        /// before any derived view model is constructed.
        /// </summary>
        public BelvarelBaseViewModel() : base(Mvx.Resolve<MvvmCross.Navigation.IMvxNavigationService>())
        {
            Notificator = Mvx.Resolve<INotificator>();
            State = Mvx.Resolve<ViewState>();
            Translator = Mvx.Resolve<ITranslatePlugin>();
            this.ImageManager = Mvx.Resolve<IImageManager>();
            this.Reachability = Mvx.Resolve<Interfaces.IReachability>();
            this.ConfirmationPopup = new PopupConfirmationViewModel();
            // The four labels come from the translator, which must already be resolved at this
            // point.
            ProgressIndicator = new ProgressIndicatorViewModel(Translator.GetText("Download"), Translator.GetText("Upload"), Translator.GetText("Synchronization"), Translator.GetText("TryNumber"));
            // These steps must run in this order. The type that was current moves into
            // BackViewModel before this type replaces it. For example, opening a LoginViewModel
            // from a MainViewModel records MainViewModel as the back type.
            State.BackViewModel = State.CurrentViewModel;
			State.CurrentViewModel = GetType();
            BackViewModel = State.BackViewModel;
        }

        public override void OnResume(object parameter = null)
		{
			base.OnResume(parameter);
			// Derived screens override OnShow to refresh each time they are resumed.
			OnShow();
		}

		public virtual void OnShow() { }

        public void ExceptionHandler(Exception ex)
        {
            // The log write is sent to the main thread, so this method can be passed as an error
            // callback from background work.
            InvokeOnMainThread (() =>  {
                Logger.Instance.Error(ex.ToString());
            });
        }

        /// <summary>
        /// Static counterparts for callers that have no view model instance.
        /// </summary>
        public static void StaticExceptionHandler(Exception ex)
        {
            Logger.Instance.Error(ex.ToString());
        }

        public static void StaticEventHandler(string message)
        {
            Logger.Instance.Info(message);
        }
    }
}
