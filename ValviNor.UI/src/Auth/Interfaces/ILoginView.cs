/*
 * Defines what a login form offers its presenter: an auth service, events for load, OK, Cancel and
 * focus entering either text box, readers for the typed credentials, and calls that toggle
 * controls during a login.
 */
using System;
using ValviNor.Infrastructure.Auth.Interfaces;

namespace ValviNor.UI.Auth.Interfaces
{
    public interface ILoginView
    {
        /// <summary>
        /// The presenter reads this once in its constructor and calls Login on it for each OK
        /// click.
        /// </summary>
        IAuthService AuthApiService { get; }
        event EventHandler Loaded;
        event EventHandler OkButtonClicked;
        event EventHandler CancelButtonClicked;
        event EventHandler UsernameTextBoxEntered;
        event EventHandler PasswordTextBoxEntered;

        string GetUsernameTextBoxValue();
        string GetPasswordTextBoxValue();
        void HideOkButton();
        void ShowOkButton();
        void HideCancelButton();
        void ShowCancelButton();
        void DisableUsernameTextBox();
        void EnableUsernameTextBox();
        void DisablePasswordTextBox();
        void EnablePasswordTextBox();
        void HideAuthLabel();
        void ShowAuthLabel();
        void SetUsernameTextBoxColor();
        void SetPasswordTextBoxColor();
        void CloseThisView();
        void ExitApplication();
    }
}
