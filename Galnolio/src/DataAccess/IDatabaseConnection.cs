/*
 * Shared SQLite connection plus the semaphore repositories hold around each use of it.
 */
namespace Galnolio.DataAccess
{
    using System.Threading;
    using SQLite.Net;

    public interface IDatabaseConnection
    {
        SQLiteConnection Connection { get; set; }

        SemaphoreSlim DatabaseLock { get; set; }
    }
}
