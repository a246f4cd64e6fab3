/*
 * A harvesting edit screen exposes, through getters only, the harvesting service, the unit
 * parcela, variety, banana entity, banana period and plantation scope services, and two shared
 * query sub-views. A single Loaded event is declared. Whoever holds the view reaches every one of
 * these services through it instead of receiving them separately.
 */
using System;
using System.Windows.Forms;
using ValviNor.Infrastructure.BananaManagement.BananaPeriod.Interfaces;
using ValviNor.Infrastructure.BananaManagement.BusinessEntity.Interfaces;
using ValviNor.Infrastructure.BananaManagement.PlantationScope.Interfaces;
using ValviNor.Infrastructure.BananaManagement.UnitParcela.Interfaces;
using ValviNor.Infrastructure.BananaManagement.Variety.Interfaces;
using ValviNor.Infrastructure.Shared.Interfaces;

namespace ValviNor.Infrastructure.BananaManagement.Harvesting.Interfaces
{
    public interface IMaintainHarvestingView
    {
        IHarvestingService HarvestingService { get; }
        IUnitParcelaService UnitParcelaService { get; }
        IVarietyService VarietyService { get; }
        IBananaEntityService BananaEntityService { get; }
        IBananaPeriodService BananaPeriodService { get; }
        IPlantationScopeService PlantationScopeService { get; }
        IQueryActionView QueryActionView { get; }
        IQueryResultInfoView QueryResultInfoView { get; }
        event EventHandler Loaded;
    }
}
