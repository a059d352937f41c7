/*
 * Shows an address entry form in a full-screen Android dialog and passes the entered values on
 * through bound commands. A caller assigns Translator and the two commands, then sets IsVisible to
 * true, which builds the dialog, fills its seven labels from Translator and wires both buttons.
 * While the dialog reference is non-null, the six field setters may also write into its text
 * boxes. On accept, the handler reads every box back through those same setters before running
 * OnAcceptCommand. Setting IsVisible to false dismisses the dialog and clears the reference, which
 * the setters and the click handlers both depend on.
 */
using System;
using Android.App;
using Android.Content;
using Android.Text;
using Android.Views;
using Android.Widget;
using Galnolio.MvvmCross.TranslatePlugin;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace Belvarel.Droid.Services
{
    /// <summary>
    /// Address form in a full-screen dialog; each field property keeps its value and raises change
    /// notifications whether or not the dialog is shown.
    /// </summary>
    public class DeliveryAddressPopup : MvxNotifyPropertyChanged
    {
        /// <summary>
        /// Only stores the context; a new dialog is created against it on each show.
        /// </summary>
        private Context context;

        /// <summary>
        /// Null whenever IsVisible is false; it is set on show and cleared on hide, and every
        /// setter and click handler below reads it.
        /// </summary>
        private Dialog deliveryAddressPopup;

        /// <summary>
        /// Read only while the dialog is being built, for the title and six label texts.
        /// </summary>
        public ITranslatePlugin Translator { get; set; }

        private string firstName;
        public string FirstName
        {
            get
            {
                return firstName;
            }
            set
            {
                // A value set while the dialog is open only fills a still-empty box, so text the
                // user has typed is never overwritten.
                if (deliveryAddressPopup != null)
                {
                    // FindViewById returns null when the layout has no view with this id, which is
                    // why the next line checks the box before reading its Text.
                    EditText firstNameEditText = deliveryAddressPopup.FindViewById<EditText>(Resource.Id.firstNameEditText);
                    // Example: if the user has typed "Ann" and the view model then sets "Bob", the
                    // box keeps "Ann" while the property holds "Bob" until accept reads the box
                    // back.
                    if (firstNameEditText != null && string.IsNullOrEmpty(firstNameEditText.Text))
                    {
                        firstNameEditText.Text = value;
                    }
                }
                // The field is stored and notified even when no dialog exists, unlike
                // ConfirmationPopup which drops such values.
                firstName = value;
                // The lambda names the property for MvvmCross, so bound views and listeners learn
                // of the new value.
                RaisePropertyChanged(() => FirstName);
            }
        }

        private string lastName;
        /// <summary>
        /// Same pattern as FirstName: fill the box only if it is empty, then always store and
        /// notify.
        /// </summary>
        public string LastName
        {
            get
            {
                return lastName;
            }
            set
            {
                if (deliveryAddressPopup != null)
                {
                    EditText lastNameEditText = deliveryAddressPopup.FindViewById<EditText>(Resource.Id.lastNameEditText);
                    if (lastNameEditText != null && string.IsNullOrEmpty(lastNameEditText.Text))
                    {
                        lastNameEditText.Text = value;
                    }
                }
                lastName = value;
                RaisePropertyChanged(() => LastName);
            }
        }

        private string streetAddress;
        public string StreetAddress
        {
            get
            {
                return streetAddress;
            }
            set
            {
                if (deliveryAddressPopup != null)
                {
                    EditText streetAddressEditText = deliveryAddressPopup.FindViewById<EditText>(Resource.Id.streetAddressEditText);
                    // IsNullOrEmpty treats a box holding only spaces as filled, so a value set at
                    // that point is stored but not shown.
                    if (streetAddressEditText != null && string.IsNullOrEmpty(streetAddressEditText.Text))
                    {
                        streetAddressEditText.Text = value;
                    }                   
                }
                streetAddress = value;
                RaisePropertyChanged(() => StreetAddress);
            }
        }

        private string zipCode;
        public string ZipCode
        {
            get
            {
                return zipCode;
            }
            set
            {
                if (deliveryAddressPopup != null)
                {
                    EditText zipCodeEditText = deliveryAddressPopup.FindViewById<EditText>(Resource.Id.zipCodeEditText);
                    if (zipCodeEditText != null && string.IsNullOrEmpty(zipCodeEditText.Text))
                    {
                        zipCodeEditText.Text = value;
                    }                    
                }
                zipCode = value;
                RaisePropertyChanged(() => ZipCode);
            }
        }

        private string city;
        public string City
        {
            get
            {
                return city;
            }
            set
            {
                if (deliveryAddressPopup != null)
                {
                    EditText cityEditText = deliveryAddressPopup.FindViewById<EditText>(Resource.Id.cityEditText);
                    if (cityEditText != null && string.IsNullOrEmpty(cityEditText.Text))
                    {
                        cityEditText.Text = value;
                    }                    
                }
                city = value;
                RaisePropertyChanged(() => City);
            }
        }

        private string country;
        public string Country
        {
            get
            {
                return country;
            }
            set
            {
                if (deliveryAddressPopup != null)
                {
                    EditText countryEditText = deliveryAddressPopup.FindViewById<EditText>(Resource.Id.countryEditText);
                    if (countryEditText != null && string.IsNullOrEmpty(countryEditText.Text))
                    {
                        countryEditText.Text = value;
                    }                    
                }
                country = value;
                RaisePropertyChanged(() => Country);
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
                // Compares against the stored flag through the getter; a repeated true builds no
                // second dialog, and a repeated false skips Dismiss entirely.
                if (value != IsVisible)
                {
                    isVisible = value;
                    if (isVisible)
                    {
                        // Text boxes start empty on each show; values set before this are not
                        // copied into them, only values set afterwards.
                        deliveryAddressPopup = new Dialog(context, Resource.Style.FullHeightDialog);

                        // Android requires window features to be requested before content is
                        // added, so this must come before SetContentView.
                        deliveryAddressPopup.Window.RequestFeature(WindowFeatures.NoTitle);
                        // Back press and taps outside cannot close the form; only the buttons'
                        // commands or IsVisible = false end it.
                        deliveryAddressPopup.SetCancelable(false);
                        deliveryAddressPopup.SetContentView(Resource.Layout.delivery_address_popup);

                        // Applied after the content is set, so the window fills the screen in both
                        // directions.
                        deliveryAddressPopup.Window.SetLayout(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.MatchParent);
                        // Clearing the dim flag keeps the screen behind at full brightness.
                        deliveryAddressPopup.Window.ClearFlags(WindowManagerFlags.DimBehind);

                        // All seven labels and both buttons come from the layout just set, and the
                        // assignments below expect each of these ids to exist in it.
                        TextView deliveryAddressTitle = deliveryAddressPopup.FindViewById<TextView>(Resource.Id.deliveryAddressTitle);
                        TextView firstNameTextView = deliveryAddressPopup.FindViewById<TextView>(Resource.Id.firstNameTextView);
                        TextView lastNameTextView = deliveryAddressPopup.FindViewById<TextView>(Resource.Id.lastNameTextView);
                        TextView streetAddressTextView = deliveryAddressPopup.FindViewById<TextView>(Resource.Id.streetAddressTextView);
                        TextView zipCodeTextView = deliveryAddressPopup.FindViewById<TextView>(Resource.Id.zipCodeTextView);
                        TextView cityTextView = deliveryAddressPopup.FindViewById<TextView>(Resource.Id.cityTextView);
                        TextView countryTextView = deliveryAddressPopup.FindViewById<TextView>(Resource.Id.countryTextView);
                        
                        ImageButton acceptButton = deliveryAddressPopup.FindViewById<ImageButton>(Resource.Id.acceptButton);
                        ImageButton cancelButton = deliveryAddressPopup.FindViewById<ImageButton>(Resource.Id.cancelButton);

                        // Translator must be assigned before the first show, or this line throws.
                        deliveryAddressTitle.Text = Translator.GetText("DeliveryAddressTitle");
                        // Each key is passed to the translator unchanged; the text returned
                        // depends on the plugin's resources.
                        firstNameTextView.Text = Translator.GetText("FirstName");
                        lastNameTextView.Text = Translator.GetText("LastName");
                        streetAddressTextView.Text = Translator.GetText("StreetAddress");
                        zipCodeTextView.Text = Translator.GetText("ZipCode");
                        cityTextView.Text = Translator.GetText("City");
                        countryTextView.Text = Translator.GetText("Country");
                        
                        // Removing first keeps exactly one handler per button; the buttons are new
                        // each time, so this matters only if the same button is wired twice.
                        acceptButton.Click -= AcceptButton_Click;
                        cancelButton.Click -= CancelButton_Click;
                        acceptButton.Click += AcceptButton_Click;
                        cancelButton.Click += CancelButton_Click;
                        // Show comes last, so the dialog appears with its labels filled and its
                        // handlers already attached.
                        deliveryAddressPopup.Show();
                    }
                    else
                    {
                        // Dropping the reference makes the field setters update only the stored
                        // values until the dialog is shown again.
                        deliveryAddressPopup.Dismiss();
                        deliveryAddressPopup = null;
                    }
                }
            }
        }

        /// <summary>
        /// Run on accept after all six fields are stored; it may stay null, and the click handler
        /// then skips it.
        /// </summary>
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

        /// <summary>
        /// Run on cancel; it may stay null, and nothing from the form is stored first.
        /// </summary>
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

        /// <summary>
        /// No dialog exists until IsVisible is first set to true.
        /// </summary>
        public DeliveryAddressPopup(Context context)
        {
            this.context = context;
        }

        /// <summary>
        /// Neither button handler dismisses the dialog; it closes only when the command or another
        /// caller sets IsVisible to false.
        /// </summary>
        private void AcceptButton_Click(object sender, EventArgs e)
        {
            // The dialog must still exist here; after IsVisible = false these lookups would throw.
            EditText firstNameEditText = deliveryAddressPopup.FindViewById<EditText>(Resource.Id.firstNameEditText);
            EditText lastNameEditText = deliveryAddressPopup.FindViewById<EditText>(Resource.Id.lastNameEditText);
            EditText streetAddressEditText = deliveryAddressPopup.FindViewById<EditText>(Resource.Id.streetAddressEditText);
            EditText zipCodeEditText = deliveryAddressPopup.FindViewById<EditText>(Resource.Id.zipCodeEditText);
            EditText cityEditText = deliveryAddressPopup.FindViewById<EditText>(Resource.Id.cityEditText);
            EditText countryEditText = deliveryAddressPopup.FindViewById<EditText>(Resource.Id.countryEditText);

            // The boxes already hold the text being set, so the setters only store it and raise
            // notifications before the command runs.
            FirstName = firstNameEditText.Text;
            LastName = lastNameEditText.Text;
            StreetAddress = streetAddressEditText.Text;
            ZipCode = zipCodeEditText.Text;
            City = cityEditText.Text;
            // Each assignment raises its own change notification, so listeners get six separate
            // events in this order before the command runs.
            Country = countryEditText.Text;
                     
            // Runs after all six fields are stored, so the command sees the entered address; an
            // unassigned command is skipped.
            OnAcceptCommand?.Execute();              
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
           // No box text is copied back on cancel, so the properties keep whatever was last set or
           // accepted.
           OnCancelCommand?.Execute();
        }
    }
}
