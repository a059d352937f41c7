/*
 * Decides the first screen at startup from whether a photographer token is stored locally. With a
 * token, it loads the photographer and fills shared State with user details, images, the GSM
 * transfer flag and the first local images. It then registers for push notifications and goes to
 * the welcome screen. An inactive subscription sends the user to the end-of-subscription screen
 * instead, and a missing token or any exception ends at the login screen.
 */
using Galnolio.MvvmCross.Logger;
using Galnolio.MvvmCross.TranslatePlugin;
using MvvmCross.ViewModels;
using MvvmCross;
using Belvarel.DataAccess;
using System.Collections.Generic;
using MvvmCross.Localization;
using System;
using Belvarel.Interfaces;

namespace Belvarel
{
    public class SplashViewModel : BelvarelBaseViewModel
    {
        INotificationHub notificationHub;
        public SplashViewModel(INotificationHub notificationHub)
        {
            this.notificationHub = notificationHub;
            InitializeData();
        }

        /// <summary>
        /// Runs from the constructor as async void, so navigation happens whenever the awaits
        /// finish; a failure is logged and leads to login.
        /// </summary>
        private async void InitializeData()
        {
            try
            {
                DataAccess.Settings photographerIdInDatabase = await new SettingsDbRepository(BelvarelContext.Instance.DbConnection).GetSettings("PhotographerToken");

                if (photographerIdInDatabase != null)
                {
                    Photographer photographer = await PhotographerManager.GetPhotographerData(photographerIdInDatabase.Value);

                    State.Photographer = photographer;

                    Galnolio.MvvmCross.Logger.Logger.Instance.Info(string.Format("Logged to photographer: {0}", photographer));

                    // User name and phone are loaded before the subscription check, so they are in
                    // State even when the early exit is taken.
                    State.UserName = await PhotographerManager.GetUserName();
                    State.UserPhone = await PhotographerManager.GetUserPhone();

                    if (photographer.SubscriptionIsInactive)
                    {
                        this.ShowViewModel<EndOfSubscriptionViewModel>();
                        // Returning here skips the image downloads, the notification registration
                        // and the fallback to login.
                        return;
                    }

                    State.BackgroundImage = await PhotographerManager.GetBackgroundImage(photographer);

                    State.LogoImage = await PhotographerManager.GetLogoImage(photographer);

                    State.PromotionImage = await PhotographerManager.GetPromotionImage(photographer, true);

                    State.GsmTransferEnabled = await PhotographerManager.GetGsmTransfer();

                    PhotographerManager.SaveModificationDate(photographer);

                    await PhotographerManager.GetProductsImages();

                    LocalImageRepository localImageRepository = new LocalImageRepository(BelvarelContext.Instance.DbConnection);
                    await localImageRepository.Initialize(null);
                    List<LocalImage> images = await localImageRepository.GetNextImages(null);
                    // State.Images is only replaced when at least one image comes back; otherwise
                    // it keeps its previous value.
                    if (images != null && images.Count > 0)
                    {
                        State.Images = images;
                    }

                    // The token is lowercased before it is passed to the notification hub
                    // registration.
                    notificationHub.RegisterAzureNotificationHub(State.Photographer.Token.ToLower());

                    this.ShowViewModel<WelcomeViewModel>();
                    return;
                }
            }
            catch (Exception e)
            {
                ExceptionHandler(e);
            }

            // Reached when no token is stored or after an exception was handled; both successful
            // paths return before this.
            this.ShowViewModel<LoginViewModel>();

        }
    }
}
