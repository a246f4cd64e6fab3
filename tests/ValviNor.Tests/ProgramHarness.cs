using Microsoft.Extensions.DependencyInjection;
using System.Windows.Forms;
using ValviNor.UI;
using ValviNor.UI.Auth.Views;
using ValviNor.UI.Extensions;

namespace ValviNor.Tests
{
    /// <summary>
    /// Starts the program's main window the way Program.Main does, and signs in through the login
    /// dialog that it opens. Call it inside UiTestHelper.Run.
    /// </summary>
    public static class ProgramHarness
    {
        public static MainView StartAndSignIn(string userName = "manager", string password = "banana15")
        {
            var services = new ServiceCollection();
            services.AddApplicationApiServices();
            services.AddApplicationServiceViews();
            Program.ServiceProvider = services.BuildServiceProvider();

            var mainView = Program.ServiceProvider.GetRequiredService<MainView>();
            new MainPresenter(mainView);

            UiTestHelper.WhenFormOpens<LoginView>(login =>
            {
                login.Controls["UsernameTextBox"].Text = userName;
                login.Controls["PasswordTextBox"].Text = password;
                ((Button)login.Controls["OkButton"]).PerformClick();
            });
            mainView.Show();
            UiTestHelper.PumpUntil(() => UiTestHelper.Find<Button>(mainView, "FieldLossSurveyEntryButton").Visible, "the entry buttons");
            return mainView;
        }

        /// <summary>
        /// Clicks one of the main window's buttons.
        /// </summary>
        public static void Click(Form form, string buttonName)
        {
            UiTestHelper.Find<Button>(form, buttonName).PerformClick();
        }
    }
}
