/*
 * A plain data holder for a product with a quantity range, a unit price, a total price and a usage
 * count. TotalPrice is stored as given rather than computed from Price.
 */
namespace Belvarel.Models
{
    public class QuantityRangeProduct
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public float Price { get; set; }
        public float TotalPrice { get; set; }
        public int QuantityRangeMin { get; set; }
        public int QuantityRangeMax { get; set; }
        public int CountOfOrderItemsUsingThatProduct { get; set; }
    }
}
