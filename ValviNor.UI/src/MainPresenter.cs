/*
 * Drives the main window: it waits for the window to be shown, runs a modal sign-in dialog, and on
 * success fetches the user's profile, two audience tokens and the user's menus, revealing entry
 * buttons as each fetch finishes. The sign-in result lands in _userToken and the fetched tokens in
 * _applicationTokens, which the entry handlers read to open their screens with the operation cloud
 * token. Screens and services are pulled from Program.ServiceProvider, so the provider must be
 * built before the view is shown. Each entry handler shows any exception in a message box rather
 * than letting it escape the click.
 */
using ValviNor.Core.Auth.Dtos;
using ValviNor.Core.SystemManagement.Dtos;
using ValviNor.Infrastructure.BananaManagement.Activity.Interfaces;
using ValviNor.Infrastructure.BananaManagement.BananaPeriod.Interfaces;
using ValviNor.Infrastructure.BananaManagement.BusinessEntity.Interfaces;
using ValviNor.Infrastructure.BananaManagement.FieldLossSurvey.Interfaces;
using ValviNor.Infrastructure.BananaManagement.Harvesting.Builders;
using ValviNor.Infrastructure.BananaManagement.Harvesting.Interfaces;
using ValviNor.Infrastructure.BananaManagement.PlantationScope.Interfaces;
using ValviNor.Infrastructure.BananaManagement.Teams.Interfaces;
using ValviNor.Infrastructure.BananaManagement.Variety.Interfaces;
using ValviNor.Infrastructure.LogisticsManagement.Operator.Interfaces;
using ValviNor.Infrastructure.LogisticsManagement.Trailer.Interfaces;
using ValviNor.Infrastructure.LogisticsManagement.TransportationEquipment.Interfaces;
using ValviNor.Infrastructure.SystemManagement.UserMenu.Interfaces;
using ValviNor.UI.BananaManagement.FieldLossSurvey.Presenters;
using ValviNor.UI.BananaManagement.FieldLossSurvey.Views;
using ValviNor.UI.BananaManagement.Harvesting.Views;
using ValviNor.Infrastructure.Auth.Interfaces;
using ValviNor.Infrastructure.BananaManagement.HarvestProcessing.Interfaces;
using ValviNor.Infrastructure.Shared.Interfaces;
using ValviNor.UI.BananaManagement.HarvestProcessing.Presenters;
using ValviNor.UI.Auth.Interfaces;
using ValviNor.UI.Auth.Presenters;
using ValviNor.UI.Auth.Views;
using ValviNor.UI.BananaManagement.HarvestProcessing.Views;
using ValviNor.UI.Helpers;
using ValviNor.UI.Shared.Views;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ValviNor.UI
{
    public class MainPresenter
    {
        private readonly IMainView _mainView;
        private readonly IAuthService _authService;
        private readonly IUserMenuService _userMenuService;
        /// <summary>
        /// Stays null until the evtefen token has been fetched and the menu call returns, which is
        /// why the field loss survey button is revealed only after that call.
        /// </summary>
        private List<UserMenuDto> _userMenus;

        private ILoginView _loginView;
        /// <summary>
        /// Created empty in the constructor and appended to by GetApplicationTokens, one entry per
        /// audience; ApplicationTokens exposes this same list, not a copy.
        /// </summary>
        private List<ApplicationToken> _applicationTokens;
        
        /// <summary>
        /// Starts as whatever the view holds at construction and is replaced by the signed-in token
        /// in SuccessLogin; every handler that reads access_token relies on that replacement.
        /// </summary>
        private UserToken _userToken;

        public List<ApplicationToken> ApplicationTokens => _applicationTokens;

        public MainPresenter(IMainView mainView)
        {
            this._mainView = mainView;
            // Handlers are attached here, so the presenter must exist before Application.Run shows
            // the view, or Load and Shown would already have fired.
            _mainView.Loaded += OnLoad;
            _mainView.Showed += OnShown;
            _mainView.HarvestProcessingEntryButtonClicked += OnHarvestProcessingEntryButtonClick;
            _mainView.TestClicked += OnTestClick;
            _mainView.DatasetButtonClicked += OnDatasetButtonClick;
            _mainView.FieldLossSurveyEntryButtonClicked += OnFieldLossSurveyEntryButtonClick;
            _mainView.HarvestingEntryButtonClicked += OnHarvestingEntryButtonClick;
            this._authService = _mainView.AuthService;
            this._userMenuService = _mainView.UserMenuService;

            _applicationTokens = new List<ApplicationToken>();
            // Read once; later changes to the view's UserToken property do not reach this field.
            _userToken = _mainView.UserToken;
        }

        private void OnShown(object sender, EventArgs e)
        {
            // Runs when the main window is first visible, so the modal login appears over it;
            // ShowDialog blocks this handler until SuccessLogin closes the login view.
            _loginView = (ILoginView)Program.ServiceProvider.GetService(typeof(LoginView));

            // The callback is the only path by which a successful sign-in reaches this presenter.
            var presenter = new LoginPresenter(_loginView)
            {
                LoginCallback = SuccessLogin
            };

            var loginViewForm = (Form)_loginView;
            loginViewForm.StartPosition = FormStartPosition.CenterScreen;
            loginViewForm.ShowDialog();
        }

        private void OnDatasetButtonClick(object sender, EventArgs e)
        {
            var datasetSelectView = (IDatasetSelectView)Program.ServiceProvider.GetService(typeof(DatasetSelectView));

            // Uses the user's current access token, which is the operation cloud token once the
            // harvest processing button has been clicked.
            var datasetSelectPresenter = new HarvestProcessingDatasetSelectPresenter(datasetSelectView, 15, _userToken.Token.access_token);

            var datasetSelectViewForm = (Form)datasetSelectView;

            datasetSelectViewForm.StartPosition = FormStartPosition.CenterScreen;

            datasetSelectViewForm.ShowDialog();
        }

        private void OnTestClick(object sender, EventArgs e)
        {
            MessageBox.Show(_userToken.Token.access_token);
        }

        private void OnLoad(object sender, EventArgs e)
        {
            // The harvest processing button is visible by designer default, so it is hidden here
            // and shown only after the operation cloud token is fetched.
            _mainView.HideHarvestProcessingButton();
        }

        /// <summary>
        /// As an async void callback its exceptions cannot be awaited by the caller, so failures
        /// from GetApplicationTokens are caught and shown here instead.
        /// </summary>
        private async void SuccessLogin(UserToken userToken)
        {
            _userToken = userToken;

            // Closing the dialog lets ShowDialog in OnShown return; the awaits below resume on the
            // UI thread, so the view calls made after them run on that thread.
            _loginView.CloseThisView();

            try
            {
                // The entry buttons appear only when the fetch reaches its last step; a failure
                // is shown instead.
                await GetApplicationTokens();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Attention");
            }
        }

        private async Task GetApplicationTokens()
        {
            // Steps run one after another: user info comes first because the menu fetch below
            // reads LocalUserId from it.
            _userToken.User = await _authService.GetUserInfo(_userToken.Token.access_token);

            //OperationCloudAudience
            var operationCloudToken = new ApplicationToken() { Name = "OperationCloudAudience" };
            // The token name doubles as the app settings key whose value is passed as the
            // audience; a missing key yields null from AppSettings.
            operationCloudToken.Token = await _authService.GetApplicationToken(System.Configuration.ConfigurationManager.AppSettings[operationCloudToken.Name], _userToken);
            // Added only after its fetch succeeds, so a failure leaves this entry out of the list.
            _applicationTokens.Add(operationCloudToken);

            //EvtefenCloudAudience
            var evtefenCloudToken = new ApplicationToken() { Name = "EvtefenCloudAudience" };
            evtefenCloudToken.Token = await _authService.GetApplicationToken(System.Configuration.ConfigurationManager.AppSettings[evtefenCloudToken.Name], _userToken);
            _applicationTokens.Add(evtefenCloudToken);

            // Both buttons appear only when both tokens have been fetched; a failure on either
            // leaves them hidden.
            _mainView.ShowHarvestProcessingButton();
            _mainView.ShowHarvestingButton();

            // The field loss survey checks the signed-in user's menus, so it waits for them.
            _userMenus = await _userMenuService.GetUserMenusAsync(_userToken.User.user_metadata.LocalUserId, evtefenCloudToken.Token);
            _mainView.ShowFieldLossSurveyButton();
        }

        private void OnHarvestProcessingEntryButtonClick(object sender, EventArgs e)
        {
            // Overwrites the shared user token's access token with the operation cloud token, so
            // later readers of _userToken, such as the dataset screen, send that token.
            _userToken.Token.access_token = ApplicationTokenHandler.Handle(_applicationTokens, "OperationCloudAudience");

            try
            {

                // A new view and presenter are made on each click and Show is modeless, so several
                // harvest processing windows can be open at once.
                var view = (IMaintainHarvestProcessingView)Program.ServiceProvider.GetService(typeof(MaintainHarvestProcessingView));

                var presenter = new MaintainHarvestProcessingPresenter(view, ApplicationTokenHandler.Handle(_applicationTokens, "OperationCloudAudience"));

                var form = (Form)view;

                form.StartPosition = FormStartPosition.CenterScreen;

                form.Show();
            }
            catch (Exception ex)
            {
                // Example: an exception "A" wrapping "B" shows "Error : A", a blank line, then
                // "Details : B"; without an inner exception only "A" is shown.
                var message = ex.InnerException != null ? $"Error : {ex.Message}\n\nDetails : {ex.InnerException.Message}" : ex.Message;
                MessageBox.Show(message, "Attention");
            }
        }

        private void OnFieldLossSurveyEntryButtonClick(object sender, EventArgs e)
        {
            try
            {
                // The screen receives the menus, the full user token and the operation cloud
                // token, with the same 15 the other screens are given.
                var view = (IMaintainFieldLossSurveyView)Program.ServiceProvider.GetService(typeof(MaintainFieldLossSurveyView));

                // Refuses, by throwing, a user whose menus do not grant the survey.
                var presenter = new MaintainFieldLossSurveyPresenter(view, _userMenus, _userToken, ApplicationTokenHandler.Handle(_applicationTokens, "OperationCloudAudience"), 15);

                var form = (Form)view;

                form.StartPosition = FormStartPosition.CenterScreen;

                form.Show();
            }
            catch (Exception ex)
            {
                var message = ex.InnerException != null ? $"Error : {ex.Message}\n\nDetails : {ex.InnerException.Message}" : ex.Message;
                MessageBox.Show(message, "Attention");
            }
        }

        /// <summary>
        /// Builds the harvesting screen's lists for plantation 15 the way BuildHarvestProcessing
        /// builds the harvest processing ones, then opens the screen on a new record.
        /// </summary>
        private void OnHarvestingEntryButtonClick(object sender, EventArgs e)
        {
            try
            {
                // Fetched once and passed to both the builder and the form, so both use the same
                // token.
                var authToken = ApplicationTokenHandler.Handle(_applicationTokens, "OperationCloudAudience");
                var provider = Program.ServiceProvider;
                // The same service instances resolved here go to both the builder and the form.
                var harvestingService = (IHarvestingService)provider.GetService(typeof(IHarvestingService));
                var varietyService = (IVarietyService)provider.GetService(typeof(IVarietyService));
                var bananaEntityService = (IBananaEntityService)provider.GetService(typeof(IBananaEntityService));
                var bananaPeriodService = (IBananaPeriodService)provider.GetService(typeof(IBananaPeriodService));
                var plantationScopeService = (IPlantationScopeService)provider.GetService(typeof(IPlantationScopeService));
                var activityService = (IActivityService)provider.GetService(typeof(IActivityService));
                var operatorService = (IOperatorService)provider.GetService(typeof(IOperatorService));
                var equipmentService = (ITransportationEquipmentService)provider.GetService(typeof(ITransportationEquipmentService));
                var trailerService = (ITrailerService)provider.GetService(typeof(ITrailerService));
                var teamService = (ITeamService)provider.GetService(typeof(ITeamService));

                var harvestingBuilder = new HarvestingBuilder(harvestingService, varietyService, bananaEntityService, bananaPeriodService,
                    plantationScopeService, activityService, operatorService, equipmentService, trailerService, teamService, authToken);

                // Id 0 asks for a new record; 15 appears three times in this chain and must be
                // changed together. The cast throws if the chain ends in another type, which lands
                // in the catch below.
                var harvestingBuild = (HarvestingBuild)harvestingBuilder.Harvesting.WithHarvestingId(0)
                                                                        .AtPlantation(15)
                                                                        .WithVarietyList()
                                                                        .WithPlantationBananaEntityList(15)
                                                                        .WithActivityList()
                                                                        .WithOperatorList()
                                                                        .WithTransportEquipmentList()
                                                                        .WithTrailerList()
                                                                        .WithPlantationTeamList(15)
                                                                        .WithBananaPeriodList()
                                                                        .WithBananaWorkingPeriod();

                // Created with new rather than from the provider, since its constructor needs the
                // build, every service and both tokens.
                var form = new MaintainHarvestingView(harvestingBuild, harvestingService, varietyService, bananaEntityService, bananaPeriodService,
                    plantationScopeService, activityService, operatorService, equipmentService, trailerService, teamService, _userToken, authToken);

                form.StartPosition = FormStartPosition.CenterScreen;

                form.Show();
            }
            catch (Exception ex)
            {
                // Same message format as the other entry handlers; no form is shown when any step
                // above throws.
                var message = ex.InnerException != null ? $"Error : {ex.Message}\n\nDetails : {ex.InnerException.Message}" : ex.Message;
                MessageBox.Show(message, "Attention");
            }
        }
    }
}
