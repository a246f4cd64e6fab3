/*
 * Bundles a PlantingDto with the lookup data used alongside it: unit parcelas, varieties, banana
 * entities, banana periods, a working period, and plantation-level parcelas and entities. Every
 * property has a setter and every collection is typed as ICollection, so any collection, including
 * the List values the services return, can be assigned.
 */
using System.Collections.Generic;

using ValviNor.Core.BananaManagement.Dtos;
using ValviNor.Core.BananaManagement.Planting.Dtos;

namespace ValviNor.Infrastructure.BananaManagement.Planting.Interfaces
{
    public interface IPlantingBuild
    {
        PlantingDto Planting { get; set; }
        ICollection<UnitParcelaDto>UnitParcelas { get; set; }
        ICollection<VarietyDto> Varieties { get; set; }
        ICollection<BananaEntityDto> BananaEntities { get; set; }
        ICollection<BananaPeriodDto> BananaPeriods { get; set; }
        BananaPeriodDto BananaWorkingPeriod { get; set; }
        ICollection<PlantationUnitParcelaDto> PlantationUnitParcelas { get; set; }
        ICollection<PlantationScopeItemDto> PlantationBananaEntities { get; set; }
    }
}
