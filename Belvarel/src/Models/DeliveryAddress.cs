/*
 * Holds the parts of a delivery address, plus an order note, as bindable strings. Every setter
 * stores the new value and then raises PropertyChanged for its own property, so bound views
 * refresh on each assignment. No setter validates input or compares it with the old value, so
 * assigning the same value again still sends a notification.
 */
using MvvmCross.ViewModels;

namespace Belvarel.Models
{
    public class DeliveryAddress : MvxNotifyPropertyChanged
    {
        private string firstName;
        public string FirstName { get => firstName; set
            {
                firstName = value;
                // The property is named through a lambda expression rather than a string literal,
                // so renaming the property keeps the notification in step with it.
                RaisePropertyChanged(() => FirstName);
            }
        }
        private string lastName;
        public string LastName
        {
            get => lastName; set
            {
                lastName = value;
                RaisePropertyChanged(() => LastName);
            }
        }
        private string streetAddress;
        public string StreetAddress
        {
            get => streetAddress; set
            {
                streetAddress = value;
                RaisePropertyChanged(() => StreetAddress);
            }
        }
        private string zipCode;
        public string ZipCode
        {
            get => zipCode; set
            {
                zipCode = value;
                RaisePropertyChanged(() => ZipCode);
            }
        }
        private string city;
        public string City
        {
            get => city; set
            {
                city = value;
                RaisePropertyChanged(() => City);
            }
        }
        private string country;
        public string Country { get => country; set
            {
                country = value;
                RaisePropertyChanged(() => Country);
            }
        }
        /// <summary>
        /// OrderNote sits alongside the address fields and is stored and notified the same way.
        /// </summary>
        private string orderNote;
        public string OrderNote { get => orderNote; set
            {
                orderNote = value;
                RaisePropertyChanged(() => OrderNote);
            }
        }
    }
}
