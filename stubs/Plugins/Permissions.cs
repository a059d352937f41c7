// Stands in for Plugin.Permissions: answers from what the host granted.
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Plugin.Permissions.Abstractions;

namespace Plugin.Permissions.Abstractions
{
    public enum Permission { Unknown, Photos, Storage }

    public enum PermissionStatus { Denied, Granted, Unknown }
}

namespace Plugin.Permissions
{
    public class CrossPermissions
    {
        public static CrossPermissions Current { get; } = new CrossPermissions();

        public HashSet<Permission> Granted { get; } = new HashSet<Permission>();

        public Task<PermissionStatus> CheckPermissionStatusAsync(Permission permission) =>
            Task.FromResult(Granted.Contains(permission) ? PermissionStatus.Granted : PermissionStatus.Denied);

        /// <summary>
        /// Unlike the plugin, this shows no prompt: each permission just gets its status from
        /// Granted.
        /// </summary>
        public Task<Dictionary<Permission, PermissionStatus>> RequestPermissionsAsync(params Permission[] permissions) =>
            Task.FromResult(permissions.ToDictionary(p => p, p => CheckPermissionStatusAsync(p).Result));
    }
}
