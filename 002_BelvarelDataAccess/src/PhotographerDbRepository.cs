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

		public Task<Photographer> GetPhotographer()
		{
			Photographer photographer;
			lock (DatabaseConnection.DatabaseLock)
			{
				photographer = DatabaseConnection.Connection.Table<Photographer>().FirstOrDefault();
			}
			return Task.FromResult<Photographer>(photographer);
		}
	}
}
