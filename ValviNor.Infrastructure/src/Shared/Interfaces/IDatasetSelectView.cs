/*
 * Describes a dialog that collects a file path and a from/to date range, and exposes the harvest
 * processing service. It raises browse and extract clicks. OpenSaveDialogue returns the chosen
 * path as a string, which the caller can then push back with SetPath or SetPathTextBoxValue. The
 * date pickers and the extract button can be switched off while work runs.
 */
using ValviNor.Infrastructure.BananaManagement.HarvestProcessing.Interfaces;
using System;

namespace ValviNor.Infrastructure.Shared.Interfaces
{
    public interface IDatasetSelectView
    {
        IHarvestProcessingService HarvestProcessingService { get; }

        event EventHandler BrowseLocationButtonClicked;
        event EventHandler ExtractButtonClicked;

        string GetPath();

        void SetPath(string path);
        void SetPathTextBoxValue(string path);
        void SetViewTitle(string title);
        void SetDefaultFileName(string fileName);
        void SetExtractButtonText(string text);

        void DisableFromDatePicker();
        void EnableFromDatePicker();

        void DisableToDatePicker();
        void EnableToDatePicker();

        void DisableExtractButton();
        void EnableExtractButton();

        string OpenSaveDialogue();
        DateTime GetFromDate();
        DateTime GetToDate();
    }
}
