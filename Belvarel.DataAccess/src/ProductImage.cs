/*
 * Image bytes downloaded for one product, paired with that product's id.
 */
namespace Belvarel.DataAccess
{
    public class ProductImage
    {
        public byte[] productImageData { get; set; }

        public int productId { get; set; }
    }
}
