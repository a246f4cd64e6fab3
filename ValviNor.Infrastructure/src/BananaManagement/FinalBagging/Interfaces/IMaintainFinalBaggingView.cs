/*
 * Defines the contract for the final bagging maintenance form, which so far exposes the data
 * services and shared query sub-views it needs together with a Loaded event, mirroring the service
 * set of the field loss survey form.
 */
using ValviNor.Infrastructure.BananaManagement.BananaPeriod.Interfaces;
using ValviNor.Infrastructure.BananaManagement.BusinessEntity.Interfaces;
using ValviNor.Infrastructure.BananaManagement.PlantationScope.Interfaces;
using ValviNor.Infrastructure.BananaManagement.UnitParcela.Interfaces;
using ValviNor.Infrastructure.BananaManagement.Variety.Interfaces;
using ValviNor.Infrastructure.Shared.Interfaces;
using System;

namespace ValviNor.Infrastructure.BananaManagement.FinalBagging.Interfaces
{
    /// <summary>
    /// Only a Loaded event is declared, so a presenter receives no other form events through this
    /// interface.
    /// </summary>
    public interface IMaintainFinalBaggingView
    {
        IFinalBaggingService FinalBaggingService { get; }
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
