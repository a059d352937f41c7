/*
 * Gives a file URL for the privacy policy file shipped in the app's Android asset folder.
 */
using System.IO;
using Belvarel.Interfaces;
using Belvarel.Utils;

namespace Belvarel.Droid.Services
{
    public class PrivacyPolicyService : IPrivacyPolicyService
    {
        public string Path => System.IO.Path.Combine("file:///android_asset/", Constants.PrivacyPolicyFileName);

        public PrivacyPolicyService() { }
    }
}
