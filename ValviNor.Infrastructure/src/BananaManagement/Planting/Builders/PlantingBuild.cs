/*
 * Holds the state a planting builder assembles: the planting DTO being described, several lookup
 * collections and one working period, filled through PlantingApplicationBuilder's methods.
 */
using ValviNor.Core.BananaManagement.Dtos;
using ValviNor.Core.BananaManagement.Planting.Dtos;
using ValviNor.Infrastructure.BananaManagement.Planting.Interfaces;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ValviNor.Infrastructure.BananaManagement.Planting.Builders
{
    public class PlantingBuild : IPlantingBuild
    {
        public PlantingDto Planting { get; set; }

        public ICollection<UnitParcelaDto> UnitParcelas { get; set; }
        public ICollection<VarietyDto> Varieties { get; set; }
        public ICollection<BananaEntityDto> BananaEntities { get; set; }
        public ICollection<BananaPeriodDto> BananaPeriods { get; set; }

        /// <summary>
        /// The only property the constructor leaves null; it stays null until a
        /// WithBananaWorkingPeriod method sets it.
        /// </summary>
        public BananaPeriodDto BananaWorkingPeriod { get; set; }

        public ICollection<PlantationUnitParcelaDto> PlantationUnitParcelas { get; set; }
        public ICollection<PlantationScopeItemDto> PlantationBananaEntities { get; set; }

        /// <summary>
        /// Starts the DTO and every collection as empty objects, so readers can enumerate before
        /// any loader runs; the setters still accept null, so a Local call with null brings back a
        /// null collection.
        /// </summary>
        public PlantingBuild()
        {
            Planting = new PlantingDto();

            UnitParcelas = new Collection<UnitParcelaDto>();
            Varieties = new Collection<VarietyDto>();
            BananaEntities = new Collection<BananaEntityDto>();
            BananaPeriods = new Collection<BananaPeriodDto>();

            PlantationUnitParcelas = new Collection<PlantationUnitParcelaDto>();
            PlantationBananaEntities = new Collection<PlantationScopeItemDto>();

        }
    }
}
