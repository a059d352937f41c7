/*
 * A SQLite row that maps an image name to a file path. Name is both the table's primary key and
 * the value that PrimaryKey returns.
 */
using Galnolio.DataAccess;
using SQLite;

namespace Belvarel.DataAccess
{
    public class Image : BaseEntity
    {
        public Image()
        {
        }

		public override object PrimaryKey
		{
			get
			{
				return Name;
			}
		}

		[PrimaryKey]
		public string Name { get; set; }

		public string Path { get; set; }

		public override string ToString()
		{
			return string.Format("[Settings: Name={0}, Path={1}]", Name, Path);
		}

    }
}
