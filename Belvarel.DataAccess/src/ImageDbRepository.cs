/*
 * Reads and writes Image rows through the shared database connection, holding the connection's
 * DatabaseLock during each table access.
 */
using System.Linq;
using System.Threading.Tasks;
using System.Collections.Generic;
using Galnolio.DataAccess;

namespace Belvarel.DataAccess
{
	public class ImageDbRepository : DatabaseRepository<Image>
	{
		public ImageDbRepository(DatabaseConnection connection)
			: base(connection)
		{
		}

		public void SaveImage(string name, string path)
		{
			lock (DatabaseConnection.DatabaseLock)
			{
				Persist(new Image(){ Name = name, Path = path});
			}
		}

		public async Task<Image> GetImage(string name)
		{
			Image image;
			lock (DatabaseConnection.DatabaseLock)
			{
				// Gives null when no row has that name. The lookup runs synchronously inside the
				// lock, so the returned task is already complete.
				image = DatabaseConnection.Connection.Table<Image>().FirstOrDefault(x => x.Name == name);
			}
			return image; 
		}

		public List<Image> GetAllImages()
		{
			List<Image> images = new List<Image>();
            lock (DatabaseConnection.DatabaseLock)
            {
                images = DatabaseConnection.Connection.Table<Image>().ToList();
            }
			return images;
		}
	}
}
