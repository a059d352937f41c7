/*
 * Front for app settings that builds a web and a database settings repository from the same
 * addresses and connection. Both calls here go straight to the web repository.
 */
namespace Belvarel.DataAccess
{
    using System;
    using System.Threading.Tasks;
    using Galnolio.DataAccess;
    using Newtonsoft.Json;
    using Galnolio.MvvmCross.Core;
    using System.Net.Http;

    public class SettingsRepository : BaseRepository
    {
        private SettingsWebRepository settingsWebRepository;
        private SettingsDbRepository settingsDbRepository;

        public SettingsRepository(DatabaseConnection connection, Uri url, Uri newUrl) : base(connection)
        {
            this.settingsWebRepository = new SettingsWebRepository(url, newUrl);
            this.settingsDbRepository = new SettingsDbRepository(connection);
        }

        public async Task<AppVersion> GetMinimumAppVersion(string bundleID)
        {
            // ConfigureAwait(false) resumes off the caller's synchronization context. A null
            // result from the web side is passed through unchanged.
            return await this.settingsWebRepository.GetMinimumAppVersion(bundleID).ConfigureAwait(false);
        }

        public async Task<AppStatus> GetAppStatus(string bundleID)
        {
            return await this.settingsWebRepository.GetAppStatus(bundleID).ConfigureAwait(false);
        }
    }
}
