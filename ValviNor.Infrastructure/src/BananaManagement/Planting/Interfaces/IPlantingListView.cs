/*
 * The planting list screen's contract covers the planting service and four shared sub-views as
 * read-only properties, Loaded and ListChanged events, and methods to bind rows, drive a loader
 * panel, open the main planting view and close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using ValviNor.Core.BananaManagement.Planting.Dtos;
using ValviNor.Infrastructure.Shared.Interfaces;

namespace ValviNor.Infrastructure.BananaManagement.Planting.Interfaces
{
    public interface IPlantingListView
    {
        IPlantingService PlantingService { get; }

        IListToolbarView ListToolbarView { get; }

        IQuerySearchParameterView QuerySearchParameterView { get; }

        IQueryActionView QueryActionView { get; }

        IQueryResultInfoView QueryResultInfoView { get; }


        event EventHandler Loaded;
        event ListChangedEventHandler ListChanged;

        /// <summary>
        /// Takes full PlantingDto objects. In IPlantingService, only the GetPlantingsAsync
        /// overloads taking (authToken) or (year, authToken) return PlantingDto lists; the other
        /// list queries return condensed or report DTOs.
        /// </summary>
        void SetDatasource(List<PlantingDto> plantings);

        void DisplayLoaderPanel();

        void HideLoaderPanel();

        void SetLoaderText(string info);

        void OpenMainPlantingView();

        void CloseThisView();
    }
}
