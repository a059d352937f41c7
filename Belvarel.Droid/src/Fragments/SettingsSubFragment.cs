/*
 * Settings screen for SettingsSubViewModel. It inflates the layout and shows the app's version
 * name after the translated "Version" label. It attaches a PhoneFormatter to the phone field,
 * giving it the main layout and the MainActivity. Touching the main layout clears focus from the
 * phone and name fields and hides the keyboard. CheckIfSettingsChanged and ResetData pass straight
 * through to the view model. CheckIfSettingsChanged returns false with no view model, while
 * ResetData needs one to be present.
 */
using Android.Views;
using Android.OS;
using Android.Widget;
using MvvmCross.Platforms.Android.Binding.BindingContext;

using Belvarel.Droid.Activities;
using Belvarel.Droid.Events;
using Galnolio.MvvmCross.Core.Droid;

namespace Belvarel.Droid.Fragments
{
    public class SettingsSubFragment : BaseFragment<SettingsSubViewModel>
    {
        // objs
        private EditText phoneNumber;

        //-------------------------------------------------------------------------------
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            var view = this.BindingInflate(Resource.Layout.fragment_settings, null);

            // find controls
            LinearLayout mainLayout = (LinearLayout)view.FindViewById(Resource.Id.mainLayout);
            phoneNumber = (EditText)view.FindViewById(Resource.Id.phone_number);
            EditText name = (EditText)view.FindViewById(Resource.Id.name);
            TextView version = (TextView)view.FindViewById(Resource.Id.version);

            // The version label is filled only when both an activity and a view model exist.
            // Otherwise it keeps the layout's text.
            if (Activity != null && CurrentViewModel != null)
            {
                var app = Activity.ApplicationContext;
                // Flags 0 request only basic package data, which is enough for VersionName. For
                // example, "1.4" shows as the translated "Version" followed by " 1.4".
                string versionName = app.PackageManager.GetPackageInfo(app.PackageName, 0).VersionName;

                version.Text = $"{CurrentViewModel.Translator.GetText("Version")} {versionName}";
            }

            //-------------------------------------------------------------------------------
            PhoneFormatter formatter = new PhoneFormatter(phoneNumber);
            formatter.ParentLayout = mainLayout;

            // `as` leaves Activity null on the formatter when the host is not a MainActivity,
            // unlike the direct cast in the touch handler below.
            if (Activity != null)
                formatter.Activity = Activity as Activities.MainActivity;

            // The handler captures phoneNumber, name and mainLayout. After the fields lose focus,
            // requesting focus on the layout gives that focus a place to move to.
            mainLayout.Touch += (s, e) =>
            {
                // hide keyboard on touch
                phoneNumber.ClearFocus();
                name.ClearFocus();

                mainLayout.RequestFocus();

                if (Activity != null)
                    ((MainActivity)Activity).HideKeyboard();

            };
            return view;
        }

        //-------------------------------------------------------------------------------
        public bool CheckIfSettingsChanged()
        {
            // With no view model there is nothing to compare, so this reports that no settings
            // changed.
            if (CurrentViewModel == null)
                return false;

            return CurrentViewModel.SomethingChanged;
        }

        //-------------------------------------------------------------------------------
        public void ResetData()
        {
            // There is no null check here, so this must only be called while CurrentViewModel is
            // set.
            CurrentViewModel.ResetFields();
        }
    }
}
