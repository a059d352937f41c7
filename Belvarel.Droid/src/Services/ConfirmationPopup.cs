/*
 * Wraps a full-screen Android dialog that asks the user to confirm or cancel, and is driven
 * entirely by setting IsVisible. Setting it to true builds a fresh dialog from the layout, wires
 * its two image buttons to the accept and cancel commands, and shows it; setting it to false
 * dismisses and drops it. The text properties write straight into the live dialog's views. The
 * buttons never close the dialog themselves, so a command handler or caller must set IsVisible
 * back to false.
 */
using System;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using MvvmCross.Commands;
using AlertDialog = Android.App.AlertDialog;

namespace Belvarel.Droid.Services
{
    public class ConfirmationPopup
    {
        /// <summary>
        /// Context used to build each new dialog; it is held for the life of this object.
        /// </summary>
        private Context context;

        private Dialog confirmationDialog;

        private string message;
        public string Message
        {
            get
            {
                return message;
            }
            set
            {
                if (confirmationDialog != null)
                {
                    message = value;
                    confirmationDialog.FindViewById<TextView>(Resource.Id.messageTextView).Text = message;
                }
            }
        }

        private string accept;
        public string Accept
        {
            get
            {
                return accept;
            }
            set
            {
                if (confirmationDialog != null)
                {
                    accept = value;
                    confirmationDialog.FindViewById<TextView>(Resource.Id.yesTextView).Text = accept;
                }
            }
        }

        private string cancel;
        public string Cancel
        {
            get
            {
                return cancel;
            }
            set
            {
                if (confirmationDialog != null)
                {
                    cancel = value;
                    confirmationDialog.FindViewById<TextView>(Resource.Id.noTextView).Text = cancel;
                }
            }
        }

        private bool isVisible;
        public bool IsVisible
        {
            get
            {
                return isVisible;
            }
            set
            {
                // Comparing with the current state means setting true twice does not open a second
                // dialog, and setting false twice does not dismiss one that is already gone.
                if (value != IsVisible)
                {
                    isVisible = value;
                    if (isVisible)
                    {
                        confirmationDialog = new Dialog(context, Resource.Style.FullHeightDialog);

                        // Android requires window features to be requested before SetContentView,
                        // so this call must stay ahead of the layout call.
                        confirmationDialog.Window.RequestFeature(WindowFeatures.NoTitle);
                        // Not cancelable, so back presses and outside touches do not close it;
                        // only setting IsVisible to false does.
                        confirmationDialog.SetCancelable(false);
                        confirmationDialog.SetContentView(Resource.Layout.ronin_confirmation_popup);

                        // Stretches the window across the whole screen and turns off the default
                        // dimming of what lies behind it.
                        confirmationDialog.Window.SetLayout(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.MatchParent);
                        confirmationDialog.Window.ClearFlags(WindowManagerFlags.DimBehind);

                        ImageButton yesButton = confirmationDialog.FindViewById<ImageButton>(Resource.Id.yesButton);
                        ImageButton noButton = confirmationDialog.FindViewById<ImageButton>(Resource.Id.noButton);

                        // Handlers go onto the buttons of this new dialog only; each show builds
                        // its own dialog, so no button gets a handler twice.
                        yesButton.Click += YesButton_Click;
                        noButton.Click += NoButton_Click;


                        confirmationDialog.Show();
                    }
                    else
                    {
                        // Dismiss ends the dialog's window; clearing the reference makes the text
                        // setters no-ops until the next show.
                        confirmationDialog.Dismiss();
                        confirmationDialog = null;
                    }
                }
            }
        }

        private MvxCommand onAcceptCommand;

        public MvxCommand OnAcceptCommand
        {
            get
            {
                return onAcceptCommand;
            }

            set
            {
                onAcceptCommand = value;
            }
        }

        private MvxCommand onCancelCommand;

        public MvxCommand OnCancelCommand
        {
            get
            {
                return onCancelCommand;
            }

            set
            {
                onCancelCommand = value;
            }
        }

        public ConfirmationPopup(Context context)
        {
            this.context = context;
        }

        /// <summary>
        /// Runs whichever command was assigned; the dialog stays open afterwards.
        /// </summary>
        private void YesButton_Click(object sender, EventArgs e)
        {
            OnAcceptCommand.Execute();
        }

        private void NoButton_Click(object sender, EventArgs e)
        {
            OnCancelCommand.Execute();
        }
    }
}
