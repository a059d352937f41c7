/*
 * Extension method; for example, "[1,2]".Deserialize<List<int>>() parses the JSON into the given
 * type.
 */
using Newtonsoft.Json;

namespace Belvarel.DataAccess
{
    public static class SerializeHelper
    {
        public static T Deserialize<T>(this string content)
        {
            return JsonConvert.DeserializeObject<T>(content);
        }
    }
}
