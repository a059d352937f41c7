/*
 * Builds the settings screen: it shows the app version, attaches a phone formatter to the phone
 * field, and clears focus and the keyboard when the background layout is touched. The host can ask
 * whether anything changed and can reset the fields, both through the view model.
 */
using Android.OS;
using Android.Views;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using Android.Widget;
using Belvarel.Droid.Activities;
using Belvarel.Droid.Events;
using Galnolio.MvvmCross.Core.Droid;

namespace Belvarel.Droid.Fragments
{
    public class SettingsFragment : BaseFragment<SettingsSubViewModel>
    {
        private EditText phoneNumber;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            var view = this.BindingInflate(Resource.Layout.SettingsActivityLayout, null);

            var settingsMainLayout = view.FindViewById<LinearLayout>(Resource.Id.settingsMainLayout);
            phoneNumber = view.FindViewById<EditText>(Resource.Id.settingsPhone);
            var name = view.FindViewById<EditText>(Resource.Id.settingsName);
            var version = view.FindViewById<TextView>(Resource.Id.settingsVersion);

            if (Activity != null && CurrentViewModel != null)
            {
                var applicationContext = Activity.ApplicationContext;
                var packageInfo = applicationContext.PackageManager.GetPackageInfo(applicationContext.PackageName, 0);
                string versionName = packageInfo.VersionName;
                // The label joins the translated Version text and the package's version name with
                // a space; for example, "Version" and "2.1" give "Version 2.1".
                version.Text = CurrentViewModel.Translator.GetText("Version") + " " + versionName;
            }

            var phoneFormatter = new PhoneFormatter(phoneNumber);
            phoneFormatter.ParentLayout = settingsMainLayout;

            if (Activity != null)
            {
                phoneFormatter.Activity = Activity as MainActivity;
            }

            settingsMainLayout.Touch += (s, e) =>
            {
                // Clearing both fields and giving focus to the layout leaves no edit field
                // focused, and the activity then hides the keyboard.
                phoneNumber.ClearFocus();
                name.ClearFocus();
                settingsMainLayout.RequestFocus();

                if (Activity != null)
                    (Activity as MainActivity).HideKeyboard();
            };

            return view;
        }

        public bool CheckIfSettingsChanged()
        {
            // Returns false when no view model is set.
            if (CurrentViewModel != null)
                return CurrentViewModel.SomethingChanged;

            return false;
        }

        public void ResetData()
        {
            // Expects the view model to be set.
            CurrentViewModel.ResetFields();
        }
    }
}
