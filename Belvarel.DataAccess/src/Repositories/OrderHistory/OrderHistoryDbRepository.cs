/*
 * Keeps a local history of at most ten orders. Adding an order first removes one row when ten or
 * more exist, then stores the order with its items as JSON. Reading deserializes those items back.
 * Each database step takes the shared lock on its own.
 */
using Belvarel.DataAccess.Entities;
using Galnolio.DataAccess;
using Microsoft.AppCenter.Crashes;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Belvarel.DataAccess.Repositories.OrderHistory
{
    public class OrderHistoryDbRepository : DatabaseRepository<HistoryOrder>
    {
        public OrderHistoryDbRepository(DatabaseConnection connection) : base(connection)
        {
        }

        public Task<int> GetOrderHistoryListCount()
        {
            var orderHistoryListCount = 0;

            lock (DatabaseConnection.DatabaseLock)
            {
                orderHistoryListCount = DatabaseConnection.Connection.Table<HistoryOrder>().Count();
            }

            return Task.FromResult(orderHistoryListCount);
        }

        public Task<List<HistoryOrder>> GetOrderHistoryList()
        {
            List<HistoryOrder> historyOrders = new List<HistoryOrder>();

            lock (DatabaseConnection.DatabaseLock)
            {
                historyOrders = DatabaseConnection.Connection.Table<HistoryOrder>().ToList();
            }

            foreach (HistoryOrder item in historyOrders)
            {
                // Blank JSON leaves OrderItems null. An order saved with null items holds the text
                // "null", which also reads back as null.
                if (!string.IsNullOrWhiteSpace(item.SerializedOrderItems))
                {
                    item.OrderItems = JsonConvert.DeserializeObject<List<OrderItem>>(item.SerializedOrderItems);
                }
            }

            return Task.FromResult(historyOrders);
        }

        public async Task AddToOrderHistory(HistoryOrder historyOrder)
        {
            try
            {
                // For example, with ten stored orders one is removed and the new one is added, so
                // the count stays at ten.
                if (await GetOrderHistoryListCount() >= 10)
                {
                    await RemoveOldestOrder();
                }

                // Must happen before Persist, because OrderItems is not a column and only this
                // JSON is stored.
                historyOrder.SerializedOrderItems = JsonConvert.SerializeObject(historyOrder.OrderItems);

                lock (DatabaseConnection.DatabaseLock)
                {
                    this.Persist(historyOrder);
                }
            }
            catch (Exception e)
            {
                // The error is reported to App Center and swallowed. Callers get a completed task
                // even when the order was not saved.
                Crashes.TrackError(e);
            }
        }

        private async Task RemoveOldestOrder()
        {
            lock (DatabaseConnection.DatabaseLock)
            {
                // Deletes the first row the table query returns; an empty table deletes nothing.
                var historyOrder = DatabaseConnection.Connection.Table<HistoryOrder>().FirstOrDefault();

                if (historyOrder != null)
                {
                    this.Delete(historyOrder);
                }
            }
        }
    }
}
