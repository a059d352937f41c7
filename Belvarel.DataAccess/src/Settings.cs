/*
 * A key and value pair stored as a SQLite row, with Key as the primary key. The data layer keeps
 * modification dates and other values under the keys defined in DAConstants.
 */
using Galnolio.DataAccess;
using SQLite;

namespace Belvarel.DataAccess
{
    public class Settings : BaseEntity
    {
        public Settings()
        {
        }

        public override object PrimaryKey
        {
            get
            {
                return Key;
            }
        }

        [PrimaryKey]
        public string Key { get; set; }

        public string Value { get; set; }

        public override string ToString()
        {
            return string.Format("[Settings: Key={0}, Value={1}]", Key, Value);
        }
    }
}
