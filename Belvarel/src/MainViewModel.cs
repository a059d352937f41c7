/*
 * Shell view model that swaps between the homepage, order, settings and promotion sub-views. It
 * tracks the current sub-view type, and when the user leaves settings with unsaved changes it asks
 * for confirmation first. It also installs a shared confirmation command in ViewState, so other
 * screens can open this screen's popup.
 */
using System;
using MvvmCross.Commands;
using Galnolio.MvvmCross.Core;

namespace Belvarel
{
    public class MainViewModel : BelvarelBaseViewModel
    {
        Type currentViewModelType;
        public Type CurrentViewModelType
        {
            get
            {
                return currentViewModelType;
            }
            set
            {
                this.currentViewModelType = value;
                // Raised so the shell view can react to the sub-view change.
                RaisePropertyChanged(() => CurrentViewModelType);
            }
        }

        #region Properties
        public HomepageSubViewModel HomepageViewModel { get; set; }
        public OrderSubViewModel OrderViewModel { get; set; }
        public SettingsSubViewModel SettingsViewModel { get; set; }
        public PromotionSubViewModel PromotionViewModel { get; set; }

        public int CurrentItem { get; set; }

        MvxCommand onShowHomepageScreen;
        public MvxCommand OnShowHomepageScreen
        {
            get
            {
                return onShowHomepageScreen ??
                    (onShowHomepageScreen = new MvxCommand(() => ShowSubViewModel(typeof(HomepageSubViewModel))));
            }
        }

        MvxCommand onShowSettingsScreen;
        public MvxCommand OnShowSettingsScreen
        {
            get
            {
                return onShowSettingsScreen ??
                    (onShowSettingsScreen = new MvxCommand(() => ShowSubViewModel(typeof(SettingsSubViewModel))));
            }
        }

        MvxCommand onShowOrderScreen;
        public MvxCommand OnShowOrderScreen
        {
            get
            {
                return onShowOrderScreen ??
                    (onShowOrderScreen = new MvxCommand(() => ShowSubViewModel(typeof(OrderSubViewModel))));
            }
        }

        MvxCommand onShowPromotionScreen;
        public MvxCommand OnShowPromotionScreen
        {
            get
            {
                return onShowPromotionScreen ??
                   (onShowPromotionScreen = new MvxCommand(() => ShowSubViewModel(typeof(PromotionSubViewModel))));
            }
        }

        #endregion

        public MainViewModel()
        {
            // Set on the shared state, so the most recently constructed MainViewModel owns the
            // command. The tuple holds the message, two button labels and the action to run on the
            // second button. The first button only hides the popup.
            State.ShowConfirmationCommand = new MvxCommand<Tuple<string,string,string,Action>>((param) =>
                {
                    this.ConfirmationPopup.Show(param.Item1, param.Item2, param.Item3, () => ConfirmationPopup.Hide(), () => {param.Item4.Invoke(); ConfirmationPopup.Hide();});
                }
            );
        }

        void ShowSubViewModel(Type viewModelType)
        {
            // Asking for the sub-view that is already current does nothing.
            if(!viewModelType.Equals(currentViewModelType)) {
                // The confirmation is asked only when leaving settings while
                // State.SomethingChanged is true.
                if (currentViewModelType != null && currentViewModelType.Equals(typeof(SettingsSubViewModel)) && State.SomethingChanged) {
                    ConfirmationPopup.Show(Translator.GetText("ConfirmWithoutSave"), Translator.GetText("NoButton"), Translator.GetText("YesButton"),
                                           () => {ShowViewModel(typeof(SettingsSubViewModel));
                                                  ConfirmationPopup.Hide(); 
                                                  this.RaiseAllPropertiesChanged();}, 
                                           () => {State.ResetSettingsFields = true;
                                                  CurrentViewModelType = viewModelType;
                                                  ShowViewModel(viewModelType);
                                                  ConfirmationPopup.Hide();
                                                 });
                } else {
                    CurrentViewModelType = viewModelType;
                    ShowViewModel(viewModelType);
                }
            }
        }
        public override void OnResume(object parameter = null)
        {
            base.OnResume(parameter);
            // State.SubViewModelType is a one-shot request from another screen and is cleared once
            // used. Failing that, the last sub-view is asked for, and failing that the homepage.
            if (State.SubViewModelType != null)
            {
                ShowSubViewModel(State.SubViewModelType);
                State.SubViewModelType = null;
            }
            else if (CurrentViewModelType != null)
            {
                // ShowSubViewModel returns early when the type equals the current one, so this
                // branch does not show the sub-view again.
                ShowSubViewModel(CurrentViewModelType);
            }
            else
            {
                ShowSubViewModel(typeof(HomepageSubViewModel));
            }
        }

        public void ShowPopup(string message, string accept, string cancel, Action cancelAction, Action acceptAction)
        {
            // Reorders the arguments into Show's order: message, cancel label, accept label,
            // cancel action, accept action. Each action hides the popup after it runs.
            ConfirmationPopup.Show(message, cancel, accept, () => { cancelAction(); ConfirmationPopup.Hide();}, () => { acceptAction(); ConfirmationPopup.Hide();});
        }
    }
}
