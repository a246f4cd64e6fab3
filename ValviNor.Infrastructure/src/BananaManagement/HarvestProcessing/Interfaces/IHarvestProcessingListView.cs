/*
 * Defines the contract for the harvest processing list form: it exposes its data service and
 * shared toolbar, search and query sub-views, raises load, show, list-change and cell double-click
 * events, and lets a presenter fill the grid, read the selected row, drive a loader panel and
 * close the form.
 */
using ValviNor.Core.BananaManagement.FinalBagging.Dtos;
using ValviNor.Core.BananaManagement.HarvestProcessing.Dtos;
using ValviNor.Infrastructure.BananaManagement.FinalBagging.Interfaces;
using ValviNor.Infrastructure.Shared.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace ValviNor.Infrastructure.BananaManagement.HarvestProcessing.Interfaces
{
    public interface IHarvestProcessingListView
    {
        IHarvestProcessingService HarvestProcessingService { get; }
        IListToolbarView ListToolbarView { get; }
        IQuerySearchParameterView QuerySearchParameterView { get; }
        IQueryActionView QueryActionView { get; }
        IQueryResultInfoView QueryResultInfoView { get; }
        event EventHandler Loaded;
        event EventHandler Showed;
        event ListChangedEventHandler ListChanged;
        event DataGridViewCellEventHandler DataGridCellDoubleClicked;
        /// <summary>
        /// The grid is filled with condensed harvest processing items.
        /// </summary>
        void SetDatasource(List<HarvestProcessingCondenseDto> harvestProcessings);
        /// <summary>
        /// Returns a full HarvestProcessingDto for the current row, a different type from the
        /// condensed items passed to SetDatasource.
        /// </summary>
        HarvestProcessingDto GetDataGridRowValue();
        void DisplayLoaderPanel();
        void HideLoaderPanel();
        void SetLoaderText(string info);
        void CloseThisView();
    }
}
