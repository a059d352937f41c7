/*
 * Shows the promotion image for the stored photographer, refreshing it on every resume and
 * flagging when there is none. PromotionImage reads and writes State.PromotionImage, so the value
 * is shared with other view models that update it.
 */
using MvvmCross.ViewModels;
using Belvarel.DataAccess;
using System;

namespace Belvarel
{
    public class PromotionSubViewModel : BelvarelBaseViewModel
    {
        bool showNoPromotion;
        public bool ShowNoPromotion
        {
            get
            {
                return showNoPromotion;
            }
            set
            {
                showNoPromotion = value;
                RaisePropertyChanged(() => ShowNoPromotion);
            }
        }

        public string PromotionImage
        {
            get
            {
                return State.PromotionImage;
            }
            set
            {
                State.PromotionImage = value;
                RaisePropertyChanged(() => PromotionImage);
            }
        }
        public override void OnResume(object parameter = null)
        {
            base.OnResume(parameter);

            CheckPromotionImage();
        }

        public async void CheckPromotionImage ()
        {
            DataAccess.Settings photographerIdInDatabase = await new SettingsDbRepository(BelvarelContext.Instance.DbConnection).GetSettings("PhotographerToken");

            // The photographer data is fetched first and passed straight to GetPromotionImage with
            // false as its second argument.
            PromotionImage = await PhotographerManager.GetPromotionImage(await PhotographerManager.GetPhotographerData(photographerIdInDatabase.Value), false);
            // Computed after the assignment, so an empty or null image result turns on the
            // no-promotion indicator.
            ShowNoPromotion = string.IsNullOrEmpty(PromotionImage);
        }
    }
}
