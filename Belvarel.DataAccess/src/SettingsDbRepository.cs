/*
 * Reads and writes single Settings rows by key, holding the connection's DatabaseLock during each
 * access.
 */
using System.Linq;
using System.Threading.Tasks;
using Galnolio.DataAccess;

namespace Belvarel.DataAccess
{
    public class SettingsDbRepository : DatabaseRepository<Settings>
    {
        public SettingsDbRepository(DatabaseConnection connection)
            : base(connection)
        {
        }

		public Task<Settings> GetSettings(string key)
		{
			Settings settings;
			lock (DatabaseConnection.DatabaseLock)
			{
				// The completed task holds null when the key has never been saved, and
				// PhotographerRepository treats null as a reason to download the image.
				settings = DatabaseConnection.Connection.Table<Settings>()
				                              .FirstOrDefault(x => x.Key == key);
			}
			return Task.FromResult(settings);
		}

		public void SaveSettings(string key, string value)
		{
            // The value is stored as a string. The date keys are later read back with
            // DateTime.Parse, so their values must be in a format it can parse.
            var settings = new Settings {Key = key, Value = value};
			lock (DatabaseConnection.DatabaseLock)
			{
				Persist(settings);
			}
		}
    }
}
