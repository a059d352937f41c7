using Galnolio.MvvmCross.Core;

namespace Belvarel.DataAccess
{
    public class DatabaseConnection : BaseDatabaseConnection
    {
        private const string DbName = "belvarel.sql"; //Specify the database name!

        protected override string DatabaseName
        {
            get { return DbName; }
        }

        /// <summary>
        /// Creates every table the repositories query; a new entity type must be added here before
        /// its repository is used.
        /// </summary>
        protected override void CreateDatabase()
        {
            DatabaseLock.Wait(); //ONLY IN THIS METHOD WE WANT TO MANUALLY LOCK THE DATABASE!

            //Create tables
            Connection.CreateTable<Settings>();
            Connection.CreateTable<Photographer>();
            Connection.CreateTable<Image>();
            Connection.CreateTable<Product>();
            // orders
            Connection.CreateTable<Entities.OrderItem>();
            Connection.CreateTable<Entities.ArchivedOrderItem>();
            Connection.CreateTable<Entities.MyOrder>();

            DatabaseLock.Release();
        }
    }
}
