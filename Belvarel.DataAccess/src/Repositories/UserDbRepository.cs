/*
 * Stores and reads the user's delivery address in SQLite under the shared database lock.
 */
using System.Linq;
using System.Threading.Tasks;
using Galnolio.DataAccess;
using Belvarel.DataAccess.Entities;

namespace Belvarel.DataAccess.Repositories
{
    public class UserDbRepository : DatabaseRepository<UserDeliveryAddress>
    {
        public UserDbRepository(DatabaseConnection connection) : base(connection)
        {
        }

        public Task<UserDeliveryAddress> GetUserDeliveryAddress()
        {
            UserDeliveryAddress userDeliveryAddress;

             lock (DatabaseConnection.DatabaseLock)
             {
                // Returns only the first row, or null when the table is empty. It completes
                // synchronously.
                userDeliveryAddress = DatabaseConnection.Connection.Table<UserDeliveryAddress>().FirstOrDefault();
             }

            return Task.FromResult(userDeliveryAddress);
        }

        public void AddUserDeliveryAddress(UserDeliveryAddress userDeliveryAddress)
        {

            lock (DatabaseConnection.DatabaseLock)
            {
                // Takes the same lock as the read, so the two blocks never run at the same time.
                this.Persist(userDeliveryAddress);
            }
        }
    }
}
