/*
 * Platform alert service; ApiRequest sends its error text through the one-string ShowAlert.
 */
namespace Galnolio.MvvmCross.Core
{
    using System;

    public interface INotificator
    {
        void ShowAlert(string message);

        void ShowAlert(string title, string message);

        void ShowAlert(string title, string message, string btnCancel, Action cancelAction);

        /// <summary>
        /// Button labels come before the actions: cancel label, accept label, then the cancel
        /// action and the accept action.
        /// </summary>
        void ShowAlert(string title, string message, string btnCancel, string btnAccept, Action cancelAction, Action acceptAction);

        void ShowAlert(string message, string btnCancel, Action cancelAction);
        void ShowAlert(string message, string btnCancel, string btnAccept, Action cancelAction, Action acceptAction);

        /// <summary>
        /// Text alerts report the entered text through textChanged; their other parameters follow
        /// the ShowAlert overloads, in the same order.
        /// </summary>
        void ShowTextAlert(string message, Action<string> textChanged);

        void ShowTextAlert(string title, string message, Action<string> textChanged);

        void ShowTextAlert(string title, string message, string btnCancel, Action cancelAction, Action<string> textChanged);

        void ShowTextAlert(string title, string message, string btnCancel, string btnAccept, Action cancelAction, Action acceptAction, Action<string> textChanged);

        void ShowTextAlert(string message, string btnCancel, Action cancelAction, Action<string> textChanged);

        void ShowTextAlert(string message, string btnCancel, string btnAccept, Action cancelAction, Action acceptAction, Action<string> textChanged);

        void ShowWifiSettings();
    }
}
