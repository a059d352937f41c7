/*
 * Shows user messages on Android. A one-argument alert is a long toast, while every other
 * ShowAlert and ShowTextAlert overload funnels into ShowDialog or ShowTextDialog, with nulls for
 * the parts it omits. Both builders post their work to the UI thread of the current top activity,
 * so they return before the dialog appears. Button callbacks run later, when the user responds.
 */
using System;
using Android.App;
using Android.Widget;
using MvvmCross;
using MvvmCross.Platforms.Android;

namespace Galnolio.MvvmCross.Core.Droid
{
	public class DroidNotificator : INotificator
	{
		/// <summary>
		/// Resolved on every access, so each call uses the activity on top at that moment.
		/// </summary>
		private Activity TopActivity => Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity;
				
		public void ShowAlert(string message)
		{
			Toast
				.MakeText(this.TopActivity, message, ToastLength.Long)
				.Show();
		}
		
		/// <summary>
		/// No cancel text is passed, so this dialog has no buttons and its cancel event is not
		/// wired.
		/// </summary>
		public void ShowAlert(string title, string message)
		{
			this.ShowDialog(title, message);
		}

		public void ShowAlert(string title, string message, string btnCancel, Action cancelAction)
		{
			this.ShowDialog(title, message, btnCancel, null, cancelAction, null);
		}

		public void ShowAlert(string title, string message, string btnCancel, string btnAccept, Action cancelAction, Action acceptAction)
		{
			this.ShowDialog(title, message, btnCancel, btnAccept, cancelAction, acceptAction);
		}

		public void ShowAlert(string message, string btnCancel, Action cancelAction)
		{
			this.ShowDialog(null, message, btnCancel, null, cancelAction);
		}

		public void ShowAlert(string message, string btnCancel, string btnAccept, Action cancelAction, Action acceptAction)
		{
			this.ShowDialog(null, message, btnCancel, btnAccept, cancelAction, acceptAction);
		}


		/// <summary>
		/// With no accept action, textChanged fires on every edit while the dialog is open.
		/// </summary>
		public void ShowTextAlert(string message, Action<string> textChanged)
		{
			this.ShowTextDialog(null, message, null, null, null, null, textChanged);
		}

		public void ShowTextAlert(string title, string message, Action<string> textChanged)
		{
			this.ShowTextDialog(title, message, null, null, null, null, textChanged);
		}

		public void ShowTextAlert(string title, string message, string btnCancel, Action cancelAction, Action<string> textChanged)
		{
			this.ShowTextDialog(title, message, btnCancel, null, cancelAction, null, textChanged);
		}

		public void ShowTextAlert(string title, string message, string btnCancel, string btnAccept, Action cancelAction, Action acceptAction, Action<string> textChanged)
		{
			this.ShowTextDialog(title, message, btnCancel, btnAccept, cancelAction, acceptAction, textChanged);
		}

		public void ShowTextAlert(string message, string btnCancel, Action cancelAction, Action<string> textChanged)
		{
			this.ShowTextDialog(null, message, btnCancel, null, cancelAction, null, textChanged);
		}

		public void ShowTextAlert(string message, string btnCancel, string btnAccept, Action cancelAction, Action acceptAction, Action<string> textChanged)
		{
			this.ShowTextDialog(null, message, btnCancel, btnAccept, cancelAction, acceptAction, textChanged);
		}

		private void ShowDialog(string title = null, string message = null, string btnCancel = null, string btnAccept = null, Action cancelAction = null, Action acceptAction = null)
		{
			// The dialog is created inside the posted action, so it is built and shown on the UI
			// thread, and TopActivity is read again there.
			TopActivity.RunOnUiThread(() =>
			{
				Android.App.AlertDialog alert = new Android.App.AlertDialog.Builder(TopActivity).Create();				
				// A null or empty title or message is skipped, leaving the dialog without that
				// part.
				if (!String.IsNullOrEmpty(title))
				{
					alert.SetTitle(title);
				}
				if (!String.IsNullOrEmpty(message))
				{
					alert.SetMessage(message);
				}
				if (!String.IsNullOrEmpty(btnCancel))
				{
					// Cancelling the dialog without the button, for example with the back key,
					// also runs cancelAction. This handler exists only when a cancel button text
					// was given.
					alert.CancelEvent += (s, e) => cancelAction?.Invoke();
					alert.SetButton(btnCancel, (sender, e) =>
					{
						// The dialog is disposed only after a non-null action runs; with a null
						// action the click just closes the dialog.
						if (cancelAction != null)
						{
							cancelAction();
							alert.Dispose();
						}
					});
				}
				if (!String.IsNullOrEmpty(btnAccept))
				{
					alert.SetButton2(btnAccept, (sender, e) =>
					{
						if (acceptAction != null)
						{
							acceptAction();
							alert.Dispose();
						}
					});
				}
				alert.Show();				
 			});
		}
		
		private void ShowTextDialog(string title = null, string message = null, string btnCancel = null, string btnAccept = null, Action cancelAction = null, Action acceptAction = null, Action<string> textChanged = null)
		{
			TopActivity.RunOnUiThread(() =>
			{
				Android.App.AlertDialog alert = new AlertDialog.Builder(TopActivity).Create();
				EditText editText = new EditText(TopActivity);
				if (acceptAction == null)
				{
					// With no accept action the text reaches textChanged as it is typed.
					editText.TextChanged += (s, e) => textChanged?.Invoke(editText.Text);
				}
				alert.SetView(editText);
				if (!String.IsNullOrEmpty(title))
				{
					alert.SetTitle(title);
				}
				if (!String.IsNullOrEmpty(message))
				{
					alert.SetMessage(message);
				}
				if (!String.IsNullOrEmpty(btnCancel))
				{
					// As in ShowDialog, cancelling never passes the typed text to textChanged.
					alert.CancelEvent += (s, e) => cancelAction?.Invoke();
					alert.SetButton(btnCancel, (sender, e) =>
					{
						if (cancelAction != null)
						{
							cancelAction();
							alert.Dispose();
						}
					});
				}
				if (!String.IsNullOrEmpty(btnAccept))
				{
					alert.SetButton2(btnAccept, (sender, e) =>
					{
						// With an acceptAction, textChanged gets the text once, after it, when the
						// accept button is pressed.
						if (acceptAction != null)
						{
							acceptAction();
							if (textChanged != null)
							{
								textChanged(editText.Text);
							}
							alert.Dispose();
						}
					});
				}
				alert.Show();
			});
		}
		
		public void ShowWifiSettings()
		{
			// Starts the system Wi-Fi settings screen by its intent action string, from the top
			// activity.
			this.TopActivity.StartActivity(new global::Android.Content.Intent("android.settings.WIFI_SETTINGS"));
		}
	}
}
