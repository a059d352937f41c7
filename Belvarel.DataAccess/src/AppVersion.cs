/*
 * JSON model for per-platform minimum version strings; IOS is read from the "IOs" key.
 */
namespace Belvarel.DataAccess
{
    using Newtonsoft.Json;

    public class AppVersion
    {
        [JsonProperty("Android")]
        public string Android { get; set; }

        [JsonProperty("IOs")]
        public string IOS { get; set; }
    }
}
