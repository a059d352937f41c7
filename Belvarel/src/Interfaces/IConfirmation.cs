/*
 * Shows and hides confirmation prompts. Overloads take one or two texts, an accept action and
 * optionally a cancel action, an IP address, a background image or custom button labels.
 */
using System;

namespace Belvarel.Interfaces
{
    public interface IConfirmation
    {
        void ShowSimpleConfirmation(string confirmationText, Action acceptAction, string backgroundImage = null);
        void ShowSimpleConfirmation(string confirmationText, string secondConfirmationText, Action acceptAction, string backgroundImage = null);
        void ShowSimpleConfirmation(string confirmationText, Action acceptAction, Action cancelAction, string ipAddress, string backgroundImage = null);
        void Show(string confirmationText, string btnCancel, string btnAccept, Action cancelAction, Action acceptAction);
        void Hide();
    }
}
