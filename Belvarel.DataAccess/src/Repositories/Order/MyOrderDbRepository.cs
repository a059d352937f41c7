/*
 * Keeps the MyOrder table: GetMyOrder returns the first row or null, SaveMyOrder runs Cleanup and
 * then Persist inside one lock so no other locked access runs between them, and DeleteOrder runs
 * only Cleanup.
 */
using System.Threading.Tasks;
using Galnolio.DataAccess;
using Belvarel.DataAccess.Entities;

namespace Belvarel.DataAccess.Repositories.Order
{
    internal class MyOrderDbRepository : DatabaseRepository<MyOrder>
    {
        public MyOrderDbRepository(DatabaseConnection connection) : base(connection)
        {
        }

        public async Task<MyOrder> GetMyOrder()
        {
			MyOrder order = null;
            lock (DatabaseConnection.DatabaseLock)
            {
				order = DatabaseConnection.Connection.Table<MyOrder>().FirstOrDefault();
            }
            return order;
        }

		public async Task SaveMyOrder(MyOrder order)
		{
			lock (DatabaseConnection.DatabaseLock)
			{
				Cleanup();
                Persist(order);
			}
		}

		public void DeleteOrder()
		{
			lock (DatabaseConnection.DatabaseLock)
			{
				Cleanup();
			}
		}
    }
}
