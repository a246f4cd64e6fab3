/*
 * Describes the main window to its presenter: the auth and user-menu services and application
 * tokens it supplies, events for loading, showing and each module button, the current UserToken,
 * and calls that hide or show module buttons.
 */
using System;
using System.Collections.Generic;
using ValviNor.Core.Auth.Dtos;
using ValviNor.Infrastructure.Auth.Interfaces;
using ValviNor.Infrastructure.SystemManagement.UserMenu.Interfaces;

namespace ValviNor.UI
{
    public interface IMainView
    {
        IAuthService AuthService { get; }
        IUserMenuService UserMenuService { get; }
        List<ApplicationToken> ApplicationTokens { get; }
        event EventHandler Loaded;
        event EventHandler Showed;
        event EventHandler HarvestProcessingEntryButtonClicked;
        event EventHandler TestClicked;
        event EventHandler DatasetButtonClicked;
        event EventHandler FieldLossSurveyEntryButtonClicked;
        event EventHandler HarvestingEntryButtonClicked;
        UserToken GetToken();
        UserToken UserToken { get; set; }
        void HideHarvestProcessingButton();
        void ShowHarvestProcessingButton();
        void ShowFieldLossSurveyButton();
        void ShowHarvestingButton();
    }
}
