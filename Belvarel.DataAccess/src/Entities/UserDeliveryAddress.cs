/*
 * Stores a customer's delivery name, address and order note as one SQLite row.
 */
using Galnolio.DataAccess;
using SQLite;

namespace Belvarel.DataAccess.Entities
{
    /// <summary>
    /// The customer's saved delivery details, stored as one row.
    /// </summary>
    public class UserDeliveryAddress : BaseEntity
    {
        /// <summary>
        /// Returns the same Id that SQLite uses as the table key, boxed as an object.
        /// </summary>
        public override object PrimaryKey => this.Id;

        [PrimaryKey]
        public int Id { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string StreetAddress { get; set; }

        public string ZipCode { get; set; }

        public string City { get; set; }

        public string Country { get; set; }

        public string OrderNote { get; set; }
    }
}
