/*
 * Stores an attribute row in SQLite together with the Ids of its detail entries. The list is not a
 * column, so its setter writes the Ids to SerializedAttributeDetailsAsc, and
 * DeserializeAttributeDetailsAsc reads them back after a load.
 */
namespace Belvarel.DataAccess
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Galnolio.DataAccess;
    using Newtonsoft.Json;
    using SQLite;

    public class Attribute : BaseEntity
    {
  
        [PrimaryKey]
        public int Id { get; set; }

        public string Name { get; set; }
        public string Key { get; set; }

        public long ModuleType { get; set; }

        public int Position { get; set; }

        private List<AttributeDetails> attributeDetails;
        public override object PrimaryKey => this.Id;

        /// <summary>
        /// Filled from the JSON key "Attributes". It is not mapped to a column, so it stays null on
        /// objects read from the database.
        /// </summary>
        [JsonProperty("Attributes")]
        [Ignore]
        public List<AttributeDetails> AttributeDetails
        {
            get
            {
                return attributeDetails;
            }
            set
            {
                // This is a reference comparison. A different list with the same items is still
                // re-serialized, but changing the current list in place does not update the JSON
                // column.
                if (attributeDetails != value)
                {
                    attributeDetails = value;
                    SerializeAttributeDetailsAsc();
                }
            }
        }

        public string SerializedAttributeDetailsAsc { get; set; }

        public void SerializeAttributeDetailsAsc()
        {
            if (AttributeDetails != null)
            {
                // Only the detail Ids are stored, in list order. For example, details with Ids 4
                // and 9 give "[4,9]". A null list clears the column.
                SerializedAttributeDetailsAsc = JsonConvert.SerializeObject(
                               AttributeDetails.Select(x => x.Id));
            }
            else
            {
                SerializedAttributeDetailsAsc = null;
            }
        }

        public List<int> DeserializeAttributeDetailsAsc()
        {
            // A null or empty column yields an empty list, never null.
            if (string.IsNullOrEmpty(SerializedAttributeDetailsAsc))
            {
                return new List<int>();
            }

            return JsonConvert.DeserializeObject<List<int>>(SerializedAttributeDetailsAsc);
        }

    }
}
