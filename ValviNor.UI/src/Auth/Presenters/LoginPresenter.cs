/*
 * Drives a login form through ILoginView by subscribing to its button and text-box events. On OK
 * it reads the typed name and password, locks the controls, calls the auth service off the UI
 * thread, then unlocks them. A successful login stores the credentials on the returned UserToken
 * and passes it to LoginCallback, which must be assigned before OK is clicked. Any failure is
 * shown in a message box and the controls are restored, and Cancel exits the application.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using ValviNor.Core.Auth.Dtos;
using ValviNor.Infrastructure.Auth.Interfaces;
using ValviNor.UI.Auth.Interfaces;

namespace ValviNor.UI.Auth.Presenters
{
    /// <summary>
    /// Login form - Presenter
    /// </summary>
    public class LoginPresenter
    {
        public delegate void LoginHandler(UserToken userToken);

        public LoginHandler LoginCallback;
        private readonly ILoginView _loginView;
        private readonly IAuthService _authService;
        private string _userName;
        private string _password;
        private UserToken _userToken;
        /// <summary>
        /// True between BeginAuthentication and EndAuthentication; while set, focus entering a text
        /// box leaves its color unchanged.
        /// </summary>
        private bool _isAuthenticating = false;

        public LoginPresenter(ILoginView loginView)
        {
            _loginView = loginView;
            _loginView.CancelButtonClicked += OnCancelButtonClick;
            _loginView.OkButtonClicked += OnOkButtonClick;
            _loginView.UsernameTextBoxEntered += OnUsernameTextBoxEnter;
            _loginView.PasswordTextBoxEntered += OnPasswordTextBoxEnter;
            _authService = _loginView.AuthApiService;
        }

        private void OnUsernameTextBoxEnter(object sender, EventArgs e)
        {
            if (!_isAuthenticating) { _loginView.SetUsernameTextBoxColor(); }
        }

        private void OnPasswordTextBoxEnter(object sender, EventArgs e)
        {
            if (!_isAuthenticating) { _loginView.SetPasswordTextBoxColor(); }

        }

        /// <summary>
        /// BeginAuthentication locks the form, the awaited call resumes on the UI thread, and
        /// EndAuthentication unlocks it; each catch also calls EndAuthentication so a failed login
        /// leaves the form usable again.
        /// </summary>
        private async void OnOkButtonClick(object sender, EventArgs e)
        {
            _userName = _loginView.GetUsernameTextBoxValue();
            _password = _loginView.GetPasswordTextBoxValue();

            try
            {
                BeginAuthentication();
                await Authenticate();
                EndAuthentication();
            }
            catch (HttpRequestException ex)
            {
                _isAuthenticating = false;
                // Authenticate rethrows without an inner exception, so for its failures this shows
                // only the message it already built.
                var error = ex.InnerException != null ? "Error : " + ex.Message + "\n\nDetails : " + ex.InnerException .Message : ex.Message;

                MessageBox.Show(error, "Attention");
                EndAuthentication();
            }
            catch (Exception ex)
            {
                _isAuthenticating = false;
                var error = ex.InnerException != null ? "Error : " + ex.Message + "\n\nDetails : " + ex.InnerException.Message : ex.Message;

                MessageBox.Show(error, "Attention");
                EndAuthentication();

            }

        }

        private void BeginAuthentication()
        {
            _isAuthenticating = true;
            _loginView.HideOkButton();
            _loginView.HideCancelButton();
            _loginView.DisableUsernameTextBox();
            _loginView.DisablePasswordTextBox();
            _loginView.ShowAuthLabel();
        }

        /// <summary>
        /// Runs the blocking Login call on a thread-pool thread so the form stays responsive, then
        /// copies the typed name and password onto the returned token. Any exception is replaced:
        /// an HttpRequestException stays one, anything else becomes a plain Exception, with the
        /// inner message folded in.
        /// </summary>
        private async Task Authenticate()
        {
            try
            {
                // Call auth API
                _userToken = await Task.Run(() => _authService.Login(_userName, _password));

                // Assign credentials to userToken
                _userToken.UserName = _userName;
                _userToken.Password = _password;

                // Inject usertoken to all UI forms
                LoginCallback(_userToken);

            }
            catch (HttpRequestException ex)
            {
                var error = ex.InnerException != null ? "Error : " + ex.Message + "\n\nDetails : + " + ex.InnerException.Message : ex.Message;

                throw new HttpRequestException(error);
            }
            catch (Exception ex)
            {
                var error = ex.InnerException != null ? "Error : " + ex.Message + "\n\nDetails : + " + ex.InnerException.Message : ex.Message;

                throw new Exception(error);
            }
        }

        private void EndAuthentication()
        {
            _isAuthenticating = false;
            _loginView.ShowOkButton();
            _loginView.ShowCancelButton();
            _loginView.EnableUsernameTextBox();
            _loginView.EnablePasswordTextBox();
            _loginView.HideAuthLabel();
        }

        /// <summary>
        /// Cancel ends the whole application rather than only closing the form.
        /// </summary>
        private void OnCancelButtonClick(object sender, EventArgs e)
        {
            _loginView.ExitApplication();
        }
    }
}
