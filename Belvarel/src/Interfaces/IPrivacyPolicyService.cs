/*
 * Exposes a single read-only Path string for the privacy policy.
 */
namespace Belvarel.Interfaces
{
    public interface IPrivacyPolicyService
    {
        string Path { get; }
    }
}
