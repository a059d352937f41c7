/*
 * Shows a full-screen progress dialog and updates it through bindable properties: setting
 * IsVisible to true builds and shows the dialog, and setting it to false dismisses it. The dialog
 * lives in a static field, so every instance shares one dialog, and IsVisible reports whether any
 * dialog is open. Each other setter finds a view inside the dialog and updates its text,
 * visibility or click command, and does nothing while no dialog exists, so IsVisible must be set
 * first. Their getters return fixed values. Only CustomMessage stores state and raises change
 * notifications, tracking what the user types in the dialog's edit box.
 */
using System;

using Android.Content;
using Android.Widget;
using Android.Graphics;
using MvvmCross.Plugin.File;
using MvvmCross.Commands;
using MvvmCross;
using Android.Views;
using MvvmCross.ViewModels;
using Android.Text;
using Android.App;

namespace Belvarel.Droid.Controls
{
    public class ProgressIndicator : MvxNotifyPropertyChanged
    {
        /// <summary>
        /// Used only as the dialog's context when IsVisible turns true.
        /// </summary>
        Context context;
        private static Dialog progressDialog;

        string customMessage;

        public ProgressIndicator(Context context)
        {
            this.context = context;
        }

        public bool IsVisible
        {
            get
            {
                return progressDialog != null;
            }

            set
            {
                // Setting the current value again does nothing, so a second true never builds a
                // second dialog.
                if (value != IsVisible)
                {
                    if (value)
                    {
                        progressDialog = new Dialog(context, Resource.Style.DialogFullScreenAnimation);
                        progressDialog.Window.RequestFeature(WindowFeatures.NoTitle);
                        // Not cancelable, so the back button and outside touches cannot close it;
                        // within this class only IsVisible false dismisses it.
                        progressDialog.SetCancelable(false);
                        progressDialog.SetContentView(Resource.Layout.mvx_progress_indicator_dialog);
                        progressDialog.Window.SetLayout(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
                        progressDialog.Show();

                        // Reset on each show so a message from the previous dialog is not carried
                        // over; listeners get a change notification.
                        CustomMessage = string.Empty;

                        LinearLayout dialogueMessage = progressDialog.FindViewById<LinearLayout>(Resource.Id.mvx_progress_indicator_dialog_LinearLayout_DialogContainer);
                        // The container starts transparent; IsCustomMessageContentVisible switches
                        // it to the rounded-corners drawable.
                        dialogueMessage.SetBackgroundColor(Color.Transparent);

                        EditText CustomMessageText = progressDialog.FindViewById<EditText>(Resource.Id.mvx_progress_custom_message_edit_text);
                        // Each edit copies the box's text into CustomMessage, so a notification is
                        // raised per keystroke.
                        CustomMessageText.AfterTextChanged += (object s, AfterTextChangedEventArgs e) =>
                        {
                            CustomMessage = CustomMessageText.Text;
                        };

                    }
                    else
                    {

                        // The box's final text is copied before dismissal because the dialog
                        // reference is cleared right after.
                        var closeText = progressDialog.FindViewById<EditText>(Resource.Id.mvx_progress_custom_message_edit_text);
                        CustomMessage = closeText.Text;

                        progressDialog.Dismiss();
                        progressDialog = null;
                    }

                }
            }
        }

        public string NewTransferDirection
        {
            get { return string.Empty; }
            set
            {
                if (progressDialog != null)
                {
                    // Views are looked up again on every set; a view missing from the layout is
                    // skipped without error.
                    var transferDirectionTextView = progressDialog.FindViewById<TextView>(Resource.Id.mvx_progress_indicator_dialog_TextView_TransferDirection);
                    if (transferDirectionTextView != null)
                        transferDirectionTextView.Text = value;
                }
            }
        }

        /// <summary>
        /// The text is shown exactly as given; no percentage formatting happens here.
        /// </summary>
        public string NewPercentage
        {
            get { return string.Empty; }
            set
            {
                if (progressDialog != null)
                {
                    var transferPercentageTextView = progressDialog.FindViewById<TextView>(Resource.Id.mvx_progress_indicator_dialog_TextView_TransferPercentage);
                    if (transferPercentageTextView != null)
                        transferPercentageTextView.Text = value;
                }
            }
        }

        public bool IsCustomMessageContentVisible
        {
            get { return false; }
            set
            {

                if (progressDialog != null)
                {
                    // Shows or collapses the custom-message block (Gone frees its space) and gives
                    // the container a rounded background only while the block is visible.
                    var CustomMesageContentLayout = progressDialog.FindViewById<LinearLayout>(Resource.Id.mvx_progress_indicator_custom_message_content);
                    if (CustomMesageContentLayout != null)
                        CustomMesageContentLayout.Visibility = value ? ViewStates.Visible : ViewStates.Gone;

                    LinearLayout dialogueMessage = progressDialog.FindViewById<LinearLayout>(Resource.Id.mvx_progress_indicator_dialog_LinearLayout_DialogContainer);
                    if (value)
                        dialogueMessage.SetBackgroundResource(Resource.Drawable.rounded_corners);
                    else
                        dialogueMessage.SetBackgroundColor(Color.Transparent);
                }
            }
        }

        public string CustomMessage
        {
            get { return customMessage; }

            set
            {

                customMessage = value;
                // Raised on every set, even when the value is unchanged.
                RaisePropertyChanged(() => CustomMessage);
            }
        }

        public bool IsCancelable
        {
            get { return false; }
            set
            {
                if (progressDialog != null)
                {
                    // The cancel and continue frames are shown or removed independently, so both
                    // may be visible at once.
                    var cancelCommandButton = progressDialog.FindViewById<FrameLayout>(Resource.Id.mvx_progress_indicator_dialog_FrameLayout_Cancel);
                    if (cancelCommandButton != null)
                        cancelCommandButton.Visibility = value ? ViewStates.Visible : ViewStates.Gone;
                }
            }
        }

        public bool IsContinue
        {
            get { return false; }
            set
            {
                if (progressDialog != null)
                {
                    var continueCommandButton = progressDialog.FindViewById<FrameLayout>(Resource.Id.mvx_progress_indicator_dialog_FrameLayout_Continue);
                    if (continueCommandButton != null)
                        continueCommandButton.Visibility = value ? ViewStates.Visible : ViewStates.Gone;
                }
            }
        }

        public string CancelText
        {
            get { return string.Empty; }
            set
            {
                if (progressDialog != null)
                {
                    // Sets the cancel button's caption; ContinueText does the same for the
                    // continue caption.
                    var cancelTextView = progressDialog.FindViewById<TextView>(Resource.Id.mvx_progress_indicator_dialog_textView_Cancel);
                    if (cancelTextView != null)
                        cancelTextView.Text = value;
                }
            }
        }

        public string ContinueText
        {
            get { return string.Empty; }
            set
            {
                if (progressDialog != null)
                {
                    var continueTextView = progressDialog.FindViewById<TextView>(Resource.Id.mvx_progress_indicator_dialog_textView_Continue);
                    if (continueTextView != null)
                        continueTextView.Text = value;
                }
            }
        }

        public string FileName
        {
            get { return string.Empty; }
            set
            {
                if (progressDialog != null)
                {
                    var fileNameTextView = progressDialog.FindViewById<TextView>(Resource.Id.mvx_progress_indicator_dialog_FrameLayout_FileName);
                    if (fileNameTextView != null)
                    {
                        // Null or whitespace-only names hide the text view but keep its space,
                        // since Invisible is used rather than Gone.
                        if (!string.IsNullOrWhiteSpace(value))
                        {
                            fileNameTextView.Text = value;
                            fileNameTextView.Visibility = ViewStates.Visible;

                            //prilagodavanje kruga ukoliko se prikazuje FileName
                            LinearLayout dialogContent = progressDialog.FindViewById<LinearLayout>(Resource.Id.mvx_progress_indicator_dialog_LinearLayout_DialogContent);


                            // The margins are in pixels and are applied only when a name is shown;
                            // a later blank name leaves them in place.
                            LinearLayout.LayoutParams LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
                            LayoutParameters.RightMargin = 20;
                            LayoutParameters.LeftMargin = 20;
                            dialogContent.LayoutParameters = LayoutParameters;
                        }
                        else
                        {
                            fileNameTextView.Visibility = ViewStates.Invisible;
                        }
                    }
                }
            }
        }

        public MvxCommand CancelCommand
        {
            get { return null; }
            set
            {
                if (progressDialog != null)
                {
                    var cancelButton = progressDialog.FindViewById<ImageButton>(Resource.Id.mvx_progress_indicator_dialog_ImageButton_Cancel);
                    if (cancelButton != null)
                    {
                        // The command is stored only when the dialog and button exist; removing
                        // the handler before adding it keeps exactly one subscription, so repeated
                        // sets do not run the command twice.
                        cancelCommand = value;
                        cancelButton.Click -= CancelButton_Click;
                        cancelButton.Click += CancelButton_Click;
                    }
                }
            }
        }

        public MvxCommand ContinueCommand
        {
            get { return null; }
            set
            {
                if (progressDialog != null)
                {
                    var continueButton = progressDialog.FindViewById<ImageButton>(Resource.Id.mvx_progress_indicator_dialog_ImageButton_Continue);
                    if (continueButton != null)
                    {
                        // Same pattern as CancelCommand, applied to the continue button.
                        continueCommand = value;
                        continueButton.Click -= ContinueButton_Click;
                        continueButton.Click += ContinueButton_Click;
                    }
                }
            }
        }


        /// <summary>
        /// Public fields read at click time; they outlive the dialog, but a newly built dialog's
        /// buttons have no handler until the command properties are set again.
        /// </summary>
        public MvxCommand cancelCommand;
        public MvxCommand continueCommand;
        /// <summary>
        /// Does nothing when no command has been stored.
        /// </summary>
        private void CancelButton_Click(object sender, System.EventArgs e)
        {
            if (cancelCommand != null)
                cancelCommand.Execute();
        }

        private void ContinueButton_Click(object sender, System.EventArgs e)
        {
            if (continueCommand != null)
                continueCommand.Execute();
        }
    }
}
