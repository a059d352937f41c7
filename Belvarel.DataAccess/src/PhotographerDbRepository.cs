/*
 * Loads a stored photographer from the local table under the database lock and returns it as an
 * already completed task.
 */
using System.Linq;
using System.Threading.Tasks;
using Galnolio.DataAccess;

namespace Belvarel.DataAccess
{
    public class PhotographerDbRepository : DatabaseRepository<Photographer>
	{
        public PhotographerDbRepository(DatabaseConnection connection)
            : base(connection)
        {
        }

		public Task<Photographer> GetPhotographer(string token = null)
		{
			Photographer photographer;
			lock (DatabaseConnection.DatabaseLock)
			{
				// Reads every row, then picks the first one with a matching token. A null token
				// matches any row, so the base repository gets whichever row comes first. The
				// result is null when nothing matches.
				photographer = DatabaseConnection.Connection.Table<Photographer>().ToList().FirstOrDefault(x => token == null || x.Token == token);
			}
			return Task.FromResult(photographer);
		}
	}
}
