/*
 * Writes and deletes batches of price list rows. Each batch runs under a single hold of the shared
 * database lock.
 */
namespace Belvarel.DataAccess
{
    using System.Collections.Generic;
    using Galnolio.DataAccess;

    public class PriceListElementDbRepository : DatabaseRepository<PriceListElement>
    {
        public PriceListElementDbRepository(DatabaseConnection connection) : base(connection)
        {
        }

        public void PersistPriceListElement(List<PriceListElement> priceListElements)
        {
            lock (DatabaseConnection.DatabaseLock)
            {
                // A null list throws in the foreach; an empty list does nothing.
                foreach (var priceListElement in priceListElements)
                {
                    this.Persist(priceListElement);
                }
            }
        }

        public void DeletePersistPriceListElement(List<PriceListElement> priceListElements)
        {
            lock (DatabaseConnection.DatabaseLock)
            {
                // Follows the same rules as the persist loop: one lock for the batch, and a null
                // list throws.
                foreach (var priceListElement in priceListElements)
                {
                    this.Delete(priceListElement);
                }
            }
        }
    }
}
