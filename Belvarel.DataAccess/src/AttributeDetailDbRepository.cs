/*
 * Reads all attribute detail rows from SQLite under the shared database lock. It can return them
 * bare, or with each row's image attached from the image repository by a name built from the row's
 * Id.
 */
namespace Belvarel.DataAccess
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Galnolio.DataAccess;

    public class AttributeDetailDbRepository : DatabaseRepository<AttributeDetails>
    {
        public AttributeDetailDbRepository(DatabaseConnection connection) : base(connection)
        {
        }

        public List<AttributeDetails> GetAttributeDetailsWithoutImage()
        {
            var attributeDetails = new List<AttributeDetails>();

            lock (DatabaseConnection.DatabaseLock)
            {
               attributeDetails = DatabaseConnection.Connection.Table<AttributeDetails>().ToList();
            }

            return attributeDetails;
        }

        public async Task<List<AttributeDetails>> GetAttributeDetails()
        {
            var attributeDetails = new List<AttributeDetails>();

            lock (DatabaseConnection.DatabaseLock)
            {
               attributeDetails = DatabaseConnection.Connection.Table<AttributeDetails>().ToList();
            }

            if (attributeDetails != null)
            {
                // The image repository uses the app-wide connection from BelvarelContext, not the
                // connection passed to this repository.
                ImageDbRepository imageRepo = new ImageDbRepository(BelvarelContext.Instance.DbConnection);

                foreach (var attributeDetail in attributeDetails)
                {
                    // Images are fetched one after another, outside the lock, with one awaited
                    // call per row.
                    attributeDetail.ImageEntity =  await imageRepo.GetImage(GetAttributeFileName(attributeDetail));
                }
            }

            return attributeDetails;
        }

        private string GetAttributeFileName(AttributeDetails attributeDetails)
        {
            // For example, Id 12 gives "attribute12".
            return string.Format("{0}{1}", "attribute", attributeDetails.Id);
        }
    }
}
