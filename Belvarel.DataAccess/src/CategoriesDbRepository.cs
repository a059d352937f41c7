/*
 * Reads, writes and deletes category rows under the shared database lock. Reading also rebuilds
 * each category's product position array from its JSON column and attaches its image, looked up by
 * a name made from the category Id.
 */
namespace Belvarel.DataAccess
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Galnolio.DataAccess;

    public class CategoriesDbRepository : DatabaseRepository<Category>
    {
        public CategoriesDbRepository(DatabaseConnection connection) : base(connection)
        {
        }

        public async Task<List<Category>> GetCategories()
        {
            var categories = new List<Category>();

            lock (DatabaseConnection.DatabaseLock)
            {
               categories = DatabaseConnection.Connection.Table<Category>().ToList();
            }

            if(categories != null)
            {
                // Image lookups use the app-wide connection from BelvarelContext. They run outside
                // the lock, with one awaited call per category.
                ImageDbRepository imageRepo = new ImageDbRepository(BelvarelContext.Instance.DbConnection);

                foreach (var category in categories)
                {
                    // Restores ProductsPositionsAsc, which SQLite does not map, from
                    // SerializedProductsPositionsAsc.
                    category.DeserializeProductsPositionsAsc();
                    category.ImageEntity = await imageRepo.GetImage(GetCategoryFileName(category));
                }
            }

            return categories;
        }

        public void SetCategories(List<Category> categories)
        {
            if (categories != null)
            {
                lock (DatabaseConnection.DatabaseLock)
                {
                    // A null list is skipped. Otherwise all categories are written in Position
                    // order under one lock.
                    foreach (var category in categories.OrderBy(x => x.Position))
                    {
                        this.Persist(category);
                    }
                }
            }
        }

        public void DeletePersistCategoriesElement(List<Category> categories)
        {
            lock (DatabaseConnection.DatabaseLock)
            {
                // A null list throws in the foreach.
                foreach (var category in categories)
                {
                    this.Delete(category);
                }
            }
        }

        private string GetCategoryFileName(Category category)
        {
            // For example, Id 3 gives "category3".
            return string.Format("{0}{1}", "category", category.Id);
        }
    }
}
