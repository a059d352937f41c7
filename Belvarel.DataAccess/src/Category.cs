/*
 * SQLite entity for a product category. Its product position array is kept in a JSON column
 * because the array is not mapped. The setter writes that column, and
 * DeserializeProductsPositionsAsc restores the array after a load.
 */
namespace Belvarel.DataAccess
{
    using System;
    using Galnolio.DataAccess;
    using SQLite;
    using Newtonsoft.Json;

    public class Category : BaseEntity
    {
  
        [PrimaryKey]
        public int Id { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public string ExternalKey { get; set; }

        public string FileGuid { get; set; }
        public string FileName { get; set; }

        public string FileUrl { get; set; }

        public int Position { get; set; }

        private int[] productsPositionsAsc;

        public DateTime? LastModification { get; set; }

        [Ignore]
        public int[] ProductsPositionsAsc
        {
            get
            {
                return productsPositionsAsc;
            }
            set
            {
                // This is a reference check. Any different array is re-serialized: {5,2,8} becomes
                // "[5,2,8]", and null becomes the text "null".
                if (productsPositionsAsc != value)
                {
                    productsPositionsAsc = value;
                    SerializedProductsPositionsAsc = JsonConvert.SerializeObject(value);
                }
            }
        }

        public override object PrimaryKey => this.Id;

        [Ignore]
        public Image ImageEntity { get; set; }

        public string SerializedProductsPositionsAsc { get; set; }
        
        public void DeserializeProductsPositionsAsc()
        {
            // An empty column leaves the current array untouched, and "null" deserializes to null.
            // Assigning through the setter rewrites the column from the new array.
            if (!string.IsNullOrEmpty(SerializedProductsPositionsAsc))
            {
                this.ProductsPositionsAsc = JsonConvert.DeserializeObject<int[]>(SerializedProductsPositionsAsc);
            }
        }
    }
}
