/*
 * Combines the photographer web API with local storage. GetPhotographer fetches the record for a
 * token; on success it becomes the shared photographer, otherwise the stored copy is returned
 * instead. The image getters download the background, logo or promotion image only when the shared
 * photographer's dates are newer than those recorded in Settings, and return null otherwise. The
 * reachability and subscription checks forward the shared token to photographer device addresses.
 */
using System;
using System.Threading.Tasks;

namespace Belvarel.DataAccess
{
    public class PhotographerRepository : BaseRepository
    {
        private PhotographerWebRepository photographerWebRepository;
        private SettingsDbRepository settingsDbRepository;

        public PhotographerRepository(DatabaseConnection connection, Uri url)
            : base(connection)
        {
            this.photographerWebRepository = new PhotographerWebRepository(url);
            this.settingsDbRepository = new SettingsDbRepository(connection);

        }

        public async Task<Response> GetPhotographer(string token)
        {
            // The web layer returns null when sending the request throws, and that case takes the
            // database fallback below.
            Response response = await photographerWebRepository.GetPhotographer(token).ConfigureAwait(false);

            if (response != null && response.Success)
            {
                // On success the response carries the parsed Photographer. The token is stored on
                // it because every later authenticated call reads the token back through Token.
                var photographer = response.Data as Photographer;
                photographer.Token = token;
                // The setter also writes the record to the photographer table under the database
                // lock.
                Photographer = photographer;			// sets the photographer as BaseRepo.photographer
            }
            else
            {
                // After a failed fetch, the stored photographer with this token is used, which can
                // be null. A 402 code marks its subscription inactive in memory only. The shared
                // field is left unchanged. The returned Response has only Data set, so its Success
                // is true.
                Photographer photographer = await photographerDbRepository.GetPhotographer(token);

                if (photographer != null && response != null && response.Code == 402)
                {
                    photographer.SubscriptionIsInactive = true;
                }

                return new Response { Data = photographer };
            }

            return response;
        }

		public async Task<byte[]> GetBackgroundImage()
		{
			// Checks the field directly rather than Token, so nothing is loaded from the database.
			// The field is null until it is set or loaded through Token.
			if (photographer != null)
			{
				var modificationDate = await settingsDbRepository.GetSettings(DAConstants.ModificationDateKey);
				// This is a two-step check. A newer overall modification date, or none recorded,
				// lets the background date be compared, and the image is downloaded only if that
				// date is also newer or not recorded. If both stored dates equal the
				// photographer's, the result is null and no request is made. DateTime.Parse throws
				// on a null or malformed date string.
				if (modificationDate == null || DateTime.Parse(photographer.ModificationDate) > DateTime.Parse(modificationDate.Value))
				{
                    var backgroundModificationDate = await settingsDbRepository.GetSettings(DAConstants.BackgroundModificationKey);
					if (backgroundModificationDate == null || DateTime.Parse(photographer.BackgroundModificationDate) > DateTime.Parse(backgroundModificationDate.Value))
					{
						return await photographerWebRepository.GetBackgroundImage(Token);
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Uses the same two-step date check as the background image, against the logo date.
		/// </summary>
		public async Task<byte[]> GetLogoImage()
		{
			if (photographer != null)
			{
				#region check photographer modification
                var modificationDate = await settingsDbRepository.GetSettings(DAConstants.ModificationDateKey);

                if (modificationDate == null || DateTime.Parse(photographer.ModificationDate) > DateTime.Parse(modificationDate.Value))
                {
                    var logoModificationDate = await settingsDbRepository.GetSettings(DAConstants.LogoModificationKey);
                    if (logoModificationDate == null || DateTime.Parse(photographer.LogoModificationDate) > DateTime.Parse(logoModificationDate.Value))
                    {
                        return await photographerWebRepository.GetLogoImage(Token);
                    }
                }				
				#endregion
			}

			return null;
		}

		/// <summary>
		/// Uses the same two-step date check, against the promotion date.
		/// </summary>
		public async Task<byte[]> GetPromotionImage()
		{
			if (photographer != null)
			{
				#region check photographer modification
                var modificationDate = await settingsDbRepository.GetSettings(DAConstants.ModificationDateKey);

                if (modificationDate == null ||
                    DateTime.Parse(photographer.ModificationDate) > DateTime.Parse(modificationDate.Value))
                {
                    var promotionModificationDate =
                        await settingsDbRepository.GetSettings(DAConstants.PromotionModificationDateKey);
                    if (promotionModificationDate == null ||
                        DateTime.Parse(photographer.PromotionModificationDate) >
                        DateTime.Parse(promotionModificationDate.Value))
                    {
						return await photographerWebRepository.GetPromotionImage(Token);
                    }
                }				
				#endregion
			}

			return null;
		}

		/// <summary>
		/// Reading Token loads the stored photographer first if none is in memory.
		/// </summary>
		public async Task<bool> GetPhotographerIpReachability(string ipAddress, int lastOctet)
		{
			return await photographerWebRepository.GetPhotographerIpReachability(Token, ipAddress, lastOctet);        
		}

        public async Task<bool> IsPhotographerSubscriptionActive(string ipAddress)
        {
            return await photographerWebRepository.IsPhotographerSubscriptionActive(Token, ipAddress);
        }
    }
}
