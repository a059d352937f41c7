/*
 * Looks up the stored photographer token and, when one exists, refreshes the shared promotion
 * image in State from that photographer's data; any exception is logged and swallowed.
 */
using Belvarel.DataAccess;
using Galnolio.MvvmCross.Logger;
using System;

namespace Belvarel
{
    public class NotificationViewModel : BelvarelBaseViewModel
    {
        public async void GetNewPromotion ()
        {
            try
            {
                DataAccess.Settings photographerIdInDatabase = await new SettingsDbRepository(BelvarelContext.Instance.DbConnection).GetSettings("PhotographerToken");

                // With no stored token the method ends without touching State.
                if (photographerIdInDatabase != null)
                {
                    Photographer photographer = await PhotographerManager.GetPhotographerData(photographerIdInDatabase.Value);

                    State.PromotionImage = await PhotographerManager.GetPromotionImage(photographer, true);
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex.ToString());
            }

        }
    }
}
