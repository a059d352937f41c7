/*
 * JSON model for the per-platform disabled flags read by the availability check.
 */
using Newtonsoft.Json;

namespace Belvarel.DataAccess
{
    public class AppStatus
    {
        [JsonProperty("IsAndroidDisabled")]
        public bool IsAndroidDisabled { get; set; }

        [JsonProperty("IsIOSDisabled")]
        public bool IsIOSDisabled { get; set; }

    }
}
