/*
 * Serializes request parameters to JSON with Json.NET and reports the JSON content type.
 */
namespace Galnolio.MvvmCross.Core
{
    using System.Collections.Generic;
    using Newtonsoft.Json;

    public class ApiJSONDataEncoder
    {
        public string ContentType
        {
            get { return ContentTypeConstants.Json; }
        }

        /// <summary>
        /// For example {"id":5} gives {"id":5}; null or an empty dictionary gives "" rather than
        /// "{}".
        /// </summary>
        public string Encode(Dictionary<string, object> parameters)
        {
            if ((parameters != null) && (parameters.Count > 0))
            {
                return JsonConvert.SerializeObject(parameters);
            }

            return string.Empty;
        }
    }
}
