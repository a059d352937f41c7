/*
 * Opens the SQLite database for an app-specific subclass. The constructor puts the file named by
 * DatabaseName in IPathHelper.DatabaseDirectory and opens it with the registered ISQLitePlatform,
 * so both services must be registered first. It then creates the shared one-slot lock and calls
 * CreateDatabase.
 */
namespace Galnolio.MvvmCross.Core
{
    using System.Threading;
    using global::MvvmCross;
    using SQLite.Net;
    using SQLite.Net.Interop;
    using Galnolio.DataAccess;
    using System.IO;

    public abstract class BaseDatabaseConnection : IDatabaseConnection
    {
        protected abstract string DatabaseName { get; }

        protected abstract void CreateDatabase();

        /// <summary>
        /// DatabaseName and CreateDatabase run from this base constructor, before the derived
        /// constructor body, so overrides must not rely on fields that body sets.
        /// </summary>
        public BaseDatabaseConnection()
        {
            var path = Path.Combine(Mvx.Resolve<IPathHelper>().DatabaseDirectory, DatabaseName);
            var platform = Mvx.Resolve<ISQLitePlatform>();

            this.Connection = new SQLiteConnection(platform, path);
            // One slot: a single holder at a time across every repository using this connection.
            this.DatabaseLock = new SemaphoreSlim(1);

            this.CreateDatabase();
        }

        public SQLiteConnection Connection { get; set; }

        public SemaphoreSlim DatabaseLock { get; set; }
    }
}
