/*
 * JSON model for one template entry with an Id, X and Y positions, X and Y sizes, and a file
 * reference.
 */
namespace Belvarel.DataAccess
{
    using Newtonsoft.Json;

    public class ProductsTemplate
    {
        [JsonProperty("id")]
        public long Id { get; set; }

        [JsonProperty("positionX")]
        public long PositionX { get; set; }

        [JsonProperty("positionY")]
        public long PositionY { get; set; }

        [JsonProperty("sizeX")]
        public long SizeX { get; set; }

        [JsonProperty("sizeY")]
        public long SizeY { get; set; }

        [JsonProperty("fileGuid")]
        public object FileGuid { get; set; }
    }
}
