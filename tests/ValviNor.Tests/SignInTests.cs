/*
 * Drives the login screen on the UI thread through UiTestHelper.Run. One test starts the whole
 * main window through ProgramHarness and checks which buttons the signed-in user sees; the other
 * wires a LoginView and LoginPresenter by hand, fails once with a wrong password, then signs in on
 * the same view and checks what reaches the callback.
 */
using Microsoft.Extensions.DependencyInjection;
using System.Linq;
using System.Windows.Forms;
using ValviNor.Core.Auth.Dtos;
using ValviNor.Infrastructure.Auth.Interfaces;
using ValviNor.UI.Auth.Presenters;
using ValviNor.UI.Auth.Views;
using ValviNor.UI.Extensions;
using Xunit;

namespace ValviNor.Tests
{
    /// <summary>
    /// Signing in through LoginPresenter, LoginView and AuthApiService against the stand-in.
    /// </summary>
    [Collection("StandIn")]
    public class SignInTests
    {
        public SignInTests(StandInServerFixture standIn)
        {
        }

        /// <summary>
        /// Controls[name] looks only at the form's direct children, so these three controls must
        /// sit directly on LoginView.
        /// </summary>
        private static void SignIn(LoginView view, string userName, string password)
        {
            view.Controls["UsernameTextBox"].Text = userName;
            view.Controls["PasswordTextBox"].Text = password;
            ((Button)view.Controls["OkButton"]).PerformClick();
        }

        [Fact]
        public void MainWindow_SignsInFetchesTheTokensAndShowsTheEntries() => UiTestHelper.Run(() =>
        {
            var mainView = ProgramHarness.StartAndSignIn();

            Assert.True(UiTestHelper.Find<Button>(mainView, "HarvestProcessingEntryButton").Visible);
            Assert.True(UiTestHelper.Find<Button>(mainView, "HarvestingEntryButton").Visible);
            // DatasetButton stays hidden for this user while the entry buttons show.
            Assert.False(UiTestHelper.Find<Button>(mainView, "DatasetButton").Visible);
            // A successful sign-in must close the login dialog.
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is LoginView);
        });

        [Fact]
        public void WrongPassword_ShowsTheServiceMessageAndUnlocksTheForm()
        {
            UiTestHelper.Run(() =>
            {
                var provider = new ServiceCollection().AddApplicationApiServices().BuildServiceProvider();
                var view = new LoginView(provider.GetRequiredService<IAuthService>());
                UserToken signedIn = null;
                new LoginPresenter(view) { LoginCallback = token => signedIn = token };
                view.Show();

                SignIn(view, "manager", "wrong");

                // The message box is closed by UiTestHelper's timer; WaitForMessage pumps until
                // its recorded text contains the part.
                Assert.Contains("Wrong email or password.", UiTestHelper.WaitForMessage("Wrong email"));
                // Waiting for OK to show again marks the end of the failed attempt; the checks
                // after it expect the text box enabled and AuthLabel hidden.
                UiTestHelper.PumpUntil(() => view.Controls["OkButton"].Visible, "the form to unlock");
                Assert.True(view.Controls["UsernameTextBox"].Enabled);
                Assert.False(view.Controls["AuthLabel"].Visible);
                // A failed attempt must not reach LoginCallback.
                Assert.Null(signedIn);

                // Reusing the same view shows that a second attempt still works after a failure.
                SignIn(view, "manager", "banana15");

                UiTestHelper.PumpUntil(() => signedIn != null, "the sign-in callback");
                Assert.False(string.IsNullOrEmpty(signedIn.Token.access_token));
                Assert.Equal("manager", signedIn.UserName);
                // The callback's UserToken carries the typed user name and password along with the
                // access token.
                Assert.Equal("banana15", signedIn.Password);
            });
        }
    }
}
