/*
 * Reads, writes and deletes attribute rows under the shared database lock. Each attribute's detail
 * rows are written through an AttributeDetailDbRepository on the same connection.
 */
namespace Belvarel.DataAccess
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Galnolio.DataAccess;
    using Belvarel.DataAccess.Entities;

    public class AttributesDbRepository : DatabaseRepository<Attribute>
    {
        readonly AttributeDetailDbRepository attributeDetailDbRepository;

        public AttributesDbRepository(DatabaseConnection connection) : base(connection)
        {
            attributeDetailDbRepository = new AttributeDetailDbRepository(connection);
        }

        /// <summary>
        /// Runs synchronously and returns a completed task. The loaded attributes have a null
        /// AttributeDetails, because that property is not a column.
        /// </summary>
        public Task<List<Attribute>> GetAttributes()
        {
            var attributes = new List<Attribute>();
            lock (DatabaseConnection.DatabaseLock)
            {
               attributes = DatabaseConnection.Connection.Table<Attribute>().ToList();
            }

            return Task.FromResult(attributes);
        }

        public void SetAttributes(List<Attribute> attributes)
        {
            // A null list is a no-op.
            if (attributes != null)
            {
                lock (DatabaseConnection.DatabaseLock)
                {
                    // The whole batch runs under one lock. Attributes are written in Position
                    // order, and each is followed directly by its details in their own Position
                    // order.
                    foreach (var attribute in attributes.OrderBy(x => x.Position))
                {
                    this.Persist(attribute);

                    if (attribute.AttributeDetails != null)
                    {
                            foreach (var detail in attribute.AttributeDetails.OrderBy(x => x.Position))
                            {
                                attributeDetailDbRepository.Persist(detail);
                            }
                        }
                    }
                }
            }
        }

        public void DeletePersistAttributesElement(List<Attribute> attributes)
        {
            lock (DatabaseConnection.DatabaseLock)
            {
                // Only the attribute rows are deleted; their detail rows are left in place. A null
                // list throws in the foreach.
                foreach (var attribute in attributes)
                {
                    this.Delete(attribute);
                }
            }
        }
    }
}
