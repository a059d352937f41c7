namespace Galnolio.MvvmCross.Core
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class ApiFormDataEncoder
    {
        public string ContentType
        {
            get { return ContentTypeConstants.UrlEncode; }
        }

        /// <summary>
        /// Joins key=value pairs with "&amp;" in dictionary order, each value URL-escaped. Example:
        /// {"id":5,"q":"a b"} gives "id=5&amp;q=a%20b"; null or empty gives "".
        /// </summary>
        public string Encode(Dictionary<string, object> parameters)
        {
            if ((parameters != null) && (parameters.Count > 0))
            {
                var parts = new string[parameters.Count];

                var index = 0;
                foreach (KeyValuePair<string, object> parameter in parameters)
                {
                    parts[index] = string.Format("{0}={1}", parameter.Key, Uri.EscapeDataString(Convert.ToString(parameter.Value)));
                    index++;
                }

                return string.Join("&", parts);
            }
            else
            {
                return string.Empty;
            }
        }
    }
}
