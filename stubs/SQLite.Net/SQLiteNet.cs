// Stands in for the parts of SQLite.Net-PCL that sqlite-net-pcl lacks: the platform and the (platform, path) connection.
namespace SQLite.Net.Interop
{
    public interface ISQLitePlatform
    {
    }
}

namespace SQLite.Net
{
    public class SQLiteConnection : SQLite.SQLiteConnection
    {
        public SQLiteConnection(Interop.ISQLitePlatform platform, string databasePath) : base(databasePath)
        {
        }
    }
}

namespace SQLite.Net.Platform.XamarinAndroid
{
    public class SQLitePlatformAndroidN : Interop.ISQLitePlatform
    {
    }
}
