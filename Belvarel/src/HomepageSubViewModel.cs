/*
 * Switches the home area between an all-photos tab and a folders tab, with both tab commands going
 * through ShowSubViewModel. That method remembers the chosen type in CurrentViewModelType and then
 * shows it. On resume, the shared ViewState can force a tab; otherwise the remembered type decides
 * what is shown again.
 */
using System;
using MvvmCross.Commands;

namespace Belvarel
{
    public class HomepageSubViewModel : BelvarelBaseViewModel
	{
		#region Properties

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
                // The change notice lets the view follow the active tab type whenever it is set,
                // including from outside this class.
                RaisePropertyChanged(() => CurrentViewModelType);
            }
        }

        public AllPhotosSubViewModel AllPhotosViewModel { get; set; } 
        public FoldersSubViewModel FoldersViewModel { get; set; } 


        public int CurrentItem { get; set; }

        public Action OnReselectProduct { get; set; }

		MvxCommand onShowAllPhotosScreen;
		public MvxCommand OnShowAllPhotosScreen
		{
			get
			{
				return onShowAllPhotosScreen ??
				    (onShowAllPhotosScreen = new MvxCommand(() => ShowSubViewModel(typeof(AllPhotosSubViewModel))));
			}
		}

		MvxCommand onShowFoldersScreen;
		public MvxCommand OnShowFoldersScreen
		{
			get
			{
				return onShowFoldersScreen ??
				    (onShowFoldersScreen = new MvxCommand(() => ShowSubViewModel(typeof(FoldersSubViewModel))));
			}
		}

		#endregion

		/// <summary>
		/// Same guard as the main screen: reselecting the current tab does nothing.
		/// </summary>
		void ShowSubViewModel(Type viewModelType) 
		{
            if (!viewModelType.Equals(currentViewModelType))
            {
                // The type is stored before showing, so a second tap on the same tab is caught by
                // the guard above.
                CurrentViewModelType = viewModelType;
                ShowViewModel(viewModelType);
            }
		}
        /// <summary>
        /// A pending HomepageSubViewModelType is used once and cleared; otherwise the last tab is
        /// restored, and all photos is the default.
        /// </summary>
        public override void OnResume(object parameter = null){
            base.OnResume(parameter);
            if (State.HomepageSubViewModelType != null)
			{
				ShowSubViewModel(State.HomepageSubViewModelType);
                State.HomepageSubViewModelType = null;
			}
            else if (CurrentViewModelType != null)
            {
                // This calls ShowViewModel directly because the type already equals
                // currentViewModelType, so ShowSubViewModel would skip it and the last tab would
                // not be shown again.
                this.ShowViewModel(CurrentViewModelType);
            }
			else
			{
				ShowSubViewModel(typeof(AllPhotosSubViewModel));
			}
        }
    }
}
