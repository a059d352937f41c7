/*
 * Abstraction for requesting media permission; the outcome is returned as a bool.
 */
namespace Belvarel.DataAccess
{
    public interface ICheckPermissionService
    {
        bool RequestMediaPermission();
    }
}
