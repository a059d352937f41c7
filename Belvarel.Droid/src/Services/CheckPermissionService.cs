using System.Linq;
using Belvarel.DataAccess;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;

namespace Belvarel.Droid.Services
{
    public class CheckPermissionService : ICheckPermissionService
    {
        /// <summary>
        /// Asks for the same storage and photos permissions that LocalImageRepository checks.
        /// </summary>
        public bool RequestMediaPermission()
        {
            var results = CrossPermissions.Current.RequestPermissionsAsync(Permission.Storage, Permission.Photos).Result;
            return results.Values.All(x => x == PermissionStatus.Granted);
        }
    }
}
