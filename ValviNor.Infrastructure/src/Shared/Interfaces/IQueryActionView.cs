/*
 * Search and clear buttons of a query panel. The view raises a click event for each, and the
 * caller can enable or disable them independently.
 */
using System;

namespace ValviNor.Infrastructure.Shared.Interfaces
{
    public interface IQueryActionView
    {
        event EventHandler SearchButtonClicked;
        event EventHandler ClearSearchButtonClicked;

        void EnableSearchButton();
        void DisableSearchButton();

        void EnableClearButton();
        void DisableClearButton();
    }
}
