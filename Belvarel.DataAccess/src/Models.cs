/*
 * Holds the price list row entity and the JSON envelope that carries products, categories and
 * attributes in one document.
 */
namespace Belvarel.DataAccess
{
    using System.Collections.Generic;
    using SQLite;

    using Galnolio.DataAccess;
    using Newtonsoft.Json;

    public class PriceListElement : BaseEntity
    {

        /// <summary>
        /// AutoIncrement lets SQLite assign the Id on insert.
        /// </summary>
        [PrimaryKey]
        [AutoIncrement]
        public int Id { get; set; }

        public int ParentId { get; set; }

        public int PriceFrom { get; set; }

        public int? PriceTo { get; set; }

        public double Price { get; set; }

        public override object PrimaryKey => this.Id;
    }
}

namespace Belvarel.DataAccess
{
    using System.Collections.Generic;
    using Newtonsoft.Json;

    /// <summary>
    /// Not a database entity; it is only a container mapped from lower-case JSON keys.
    /// </summary>
    public class Products
    {
        [JsonProperty("products")]
        public List<Product> ProductList { get; set; }

        [JsonProperty("categories")]
        public List<Category> CategoryList { get; set; }

        [JsonProperty("attributes")]
        public List<Attribute> AttributeList { get; set; }
    }
}
