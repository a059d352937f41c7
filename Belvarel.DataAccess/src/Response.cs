/*
 * Wraps the service's JSON envelope; code sets Data after parsing. Success means only that
 * DebugInfo is null, so a Response built locally without DebugInfo counts as successful whatever
 * its Code.
 */
using Newtonsoft.Json;

namespace Belvarel.DataAccess
{
    public class Response
    {
        [JsonProperty("code")]
        public int Code { get; set; }

        [JsonProperty("message")]
        public string Message { get; set; }

        [JsonProperty("debugInfo")]
        public string DebugInfo { get; set; }

        [JsonProperty("errorCode")]
        public int? ErrorCode { get; set; }

        public bool Success
        {
            get
            {
                return DebugInfo == null;
            }
        }

        public string ErrorMessage
        {
            get
            {
                // DebugInfo takes precedence when it is non-empty. An empty string falls through
                // to Message, although Success is already false in that case.
                if (!string.IsNullOrEmpty(DebugInfo))
                {
                    return DebugInfo;
                }

                return this.Message;
            }
        }

        public object Data { get; set; }
        public bool Offline { get; set; }
    }
}
