using System;
using System.Collections.Generic;
using ValviNor.Core.Auth.Dtos;
using ValviNor.Infrastructure.Auth.Interfaces;

namespace ValviNor.UI
{
    /// <summary>
    /// Main window contract. It exposes the same IAuthService type that the login view supplies.
    /// </summary>
    public interface IMainView
    {
        IAuthService AuthService { get; }
        List<ApplicationToken> ApplicationTokens { get; }
        event EventHandler Loaded;
        event EventHandler Showed;
        event EventHandler HarvestProcessingEntryButtonClicked;
        event EventHandler TestClicked;
        event EventHandler DatasetButtonClicked;
        UserToken GetToken();
        UserToken UserToken { get; set; }
        void HideHarvestProcessingButton();
        void ShowHarvestProcessingButton();
    }
}
