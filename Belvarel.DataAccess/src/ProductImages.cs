/*
 * JSON model for a product image entry, including its deleted flag, numeric image type and
 * attached templates.
 */
namespace Belvarel.DataAccess
{
    using Newtonsoft.Json;

    public class ProductImages
    {
        [JsonProperty("id")]
        public long Id { get; set; }

        /// <summary>
        /// Typed as object, so any JSON token, including null, is kept in the form it arrives in.
        /// </summary>
        [JsonProperty("fileGuid")]
        public object FileGuid { get; set; }

        [JsonProperty("fileName")]
        public string FileName { get; set; }

        [JsonProperty("fileUrl")]
        public string FileUrl { get; set; }

        [JsonProperty("isDeleted")]
        public bool IsDeleted { get; set; }

        [JsonProperty("imageType")]
        public long ImageType { get; set; }

        [JsonProperty("productsTemplates")]
        public ProductsTemplate[] ProductsTemplates { get; set; }
    }
}
