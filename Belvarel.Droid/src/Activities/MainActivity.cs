/*
 * Hosts the main screen around LoginViewModel's successor, MainViewModel. The on-screen back
 * button and the hardware back key both go through OnBackPressed, where a set
 * CustomPlatformBackAction replaces the default. Other code shows or hides that button, closes the
 * keyboard, or runs the view model's homepage command.
 */
using System;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Views.InputMethods;
using Galnolio.MvvmCross.Core.Droid;

namespace Belvarel.Droid.Activities
{
	[Activity]
	public class MainActivity : BaseActivity<MainViewModel>
	{
		/// <summary>
		/// While non-null, back presses run this instead of closing the activity; set it to null to
		/// restore the default.
		/// </summary>
		public Action CustomPlatformBackAction { get; set; }

		protected override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);

			SetContentView(Resource.Layout.activity_main);
			// Needs the layout set first, since FindViewById searches the inflated content.
			FindViewById(Resource.Id.main_back_button).Click += (s, e) => OnBackPressed();
		}

		public override void OnBackPressed()
		{
			if (CustomPlatformBackAction != null)
				CustomPlatformBackAction();
			else
				base.OnBackPressed();
		}

		public void HideBackButton() => FindViewById(Resource.Id.main_back_button).Visibility = ViewStates.Gone;

		public void ShowBackButton() => FindViewById(Resource.Id.main_back_button).Visibility = ViewStates.Visible;

		public void HideKeyboard()
		{
			var inputMethodManager = (InputMethodManager)GetSystemService(InputMethodService);
			// With no focused view the token is null.
			inputMethodManager.HideSoftInputFromWindow(CurrentFocus?.WindowToken, HideSoftInputFlags.None);
		}

		public void SwitchToPhotosFragment() => CurrentViewModel.OnShowHomepageScreen.Execute();
	}
}
