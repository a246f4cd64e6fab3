/*
 * Describes a toolbar shared by list and maintenance screens. It raises one click event per action
 * and lets the owning screen show or hide each button, so one toolbar fits different screens.
 */
using System;

namespace ValviNor.Infrastructure.Shared.Interfaces
{
    public interface IListToolbarView
    {
        event EventHandler CloseClicked;
        event EventHandler NewClicked;
        event EventHandler EditClicked;
        event EventHandler SaveClicked;
        event EventHandler PrintClicked;
        event EventHandler ListClicked;
        event EventHandler ListWorkingPeriodClicked;
        event EventHandler ListWorkingYearClicked;
        /// <summary>
        /// These drop-down clicks use plain EventHandler, so a handler has only the sender to tell
        /// which date or variety item was chosen.
        /// </summary>
        event EventHandler DateDropDownItemClicked;
        event EventHandler VarietyDropDownItemClicked;
        event EventHandler DeleteClicked;
        event EventHandler RefreshClicked;
        event EventHandler AuditTrailClicked;

        // Close
        void ShowCloseButton();
        void HideCloseButton();

        // New
        void ShowNewButton();
        void HideNewButton();

        // Edit
        void ShowEditButton();
        void HideEditButton();
        /// <summary>
        /// Only Edit, Save and Delete can be disabled as well as hidden, which leaves them visible
        /// but inactive.
        /// </summary>
        void DisableEditButton();
        void EnableEditButton();

        // Save
        void ShowSaveButton();
        void HideSaveButton();
        void DisableSaveButton();
        void EnableSaveButton();

        // Print
        void ShowPrintButton();
        void HidePrintButton();

        // List
        void ShowListButton();
        void HideListButton();

        // List Drop-Down
        void ShowListDropDownButton();
        void HideListDropDownButton();

        // Pin
        void HidePinButton();
        void ShowPinButton();

        // Delete
        void ShowDeleteButton();
        void HideDeleteButton();
        void DisableDeleteButton();
        void EnableDeleteButton();

        // Refresh
        void ShowRefreshButton();
        void HideRefreshButton();

        // Audit Trail
        void ShowAuditTrailButton();
        void HideAuditTrailButton();
    }
}
