/*
 * Exposes the photographer's contact details and the user's name and phone for binding, and offers
 * commands to open the website, call the phone number and copy the IBAN. Each property reads and
 * writes straight through to the shared State, so edits made here change values that other screens
 * also see. The commands are built lazily on first access and then reused, and the browser service
 * is resolved once in the constructor.
 */
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.Plugin.WebBrowser;
using MvvmCross;
using System;
using Belvarel.Interfaces;

namespace Belvarel
{
    public class ContactUsViewModel : BelvarelBaseViewModel
    {

        /// <summary>
        /// Resolved in the constructor and used only by the website command.
        /// </summary>
        readonly IMvxWebBrowserTask webBrowser;

        MvxCommand onGoToWebsite,onCallUs,onCopyIBAN;

        public string UserName {
            get { return State.UserName; }
            set { State.UserName = value; RaisePropertyChanged(() => UserName); }
        }

        public string UserPhone {
            get { return State.UserPhone; }
            set { State.UserPhone = value; RaisePropertyChanged(() => UserPhone); }
        }

        public string PhotographerWebsite
        {
            get { return State.Photographer.WebSiteUrl; }
            set { State.Photographer.WebSiteUrl = value; RaisePropertyChanged(() => PhotographerWebsite); }
        }

        public string LogoImage
        {
            get { return State.LogoImage; }
            set { State.LogoImage = value; RaisePropertyChanged(() => LogoImage); }
        }

        public string CompanyName
        {
            get { return State.Photographer.CompanyName; }
            set { State.Photographer.CompanyName = value; RaisePropertyChanged(() => CompanyName); }
        }

        public string Street
        {
            get { return State.Photographer.Street; }
            set { State.Photographer.Street = value; RaisePropertyChanged(() => Street); }
        }

        public string Phone
        {
            get { return State.Photographer.Phone; }
            set { State.Photographer.Phone = value; RaisePropertyChanged(() => Phone); }
        }

        public string IBAN
        {
            get { return State.Photographer.IBAN; }
            set { State.Photographer.IBAN = value; RaisePropertyChanged(() => IBAN); }
        }

        /// <summary>
        /// True when the photographer's phone has text other than whitespace; the view can use it
        /// to show or hide the call button.
        /// </summary>
        public bool ShowCallUs => !String.IsNullOrWhiteSpace(State.Photographer.Phone);

        public MvxCommand OnGoToWebsite
        {
            get
            {
                return onGoToWebsite ??
                (onGoToWebsite = new MvxCommand(() => webBrowser.ShowWebPage($"http://{PhotographerWebsite}")));
            }
        }

        public MvxCommand OnCallUs
        {
            get
            {
                // The clipboard and phone services are resolved each time a command runs, not kept
                // in fields like the browser service.
                return onCallUs ??
                (onCallUs = new MvxCommand(() => Mvx.Resolve<IPhoneCallService>().CallToNumber(State.Photographer.Phone)));
            }
        }

        public MvxCommand OnCopyIBAN
        {
            get
            {
                // Copies the IBAN as currently bound, then shows a translated alert confirming the
                // copy.
                return onCopyIBAN ??
                (onCopyIBAN = new MvxCommand(() => { Mvx.Resolve<IClipboardService>().CopyToClipboard(IBAN);
                    Notificator.ShowAlert(Translator.GetText("IBANCopiedToClipboard"));
                }));
            }
        }

        public ContactUsViewModel(IMvxNavigationService navigationService) : base(navigationService)
        {
            webBrowser = Mvx.Resolve<IMvxWebBrowserTask>();
        }

    }
}
