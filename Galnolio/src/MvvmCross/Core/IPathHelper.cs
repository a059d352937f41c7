/*
 * Platform directories; BaseDatabaseConnection puts the database file in DatabaseDirectory.
 */
namespace Galnolio.MvvmCross.Core
{
    public interface IPathHelper
    {
        string DatabaseDirectory { get; }
        string TemporaryDirectory { get; }
    }
}
