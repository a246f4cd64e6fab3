/*
 * Holds the state a preliminary bagging builder chain fills: one PreliminaryBaggingDto being
 * edited, plus the lookup lists and working period loaded for it.
 */
using ValviNor.Core.BananaManagement.Dtos;
using ValviNor.Core.BananaManagement.PreliminaryBagging.Dtos;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ValviNor.Infrastructure.BananaManagement.PreliminaryBagging.Builders
{
    public class PreliminaryBaggingBuild
    {
        public PreliminaryBaggingDto PreliminaryBagging { get; set; }
        public ICollection<UnitParcelaDto> UnitParcelas { get; set; }
        public ICollection<VarietyDto> Varieties { get; set; }
        public ICollection<BananaEntityDto> BananaEntities { get; set; }
        public ICollection<BananaPeriodDto> BananaPeriods { get; set; }
        public BananaPeriodDto BananaPeriodWorkingPeriod { get; set; }
        public ICollection<PlantationUnitParcelaDto> PlantationUnitParcelas { get; set; }
        public ICollection<PlantationScopeItemDto> PlantationBananaEntities { get; set; }

        /// <summary>
        /// The DTO starts as a new instance and every collection starts empty, so setters and
        /// readers need no null checks on them. BananaPeriodWorkingPeriod is the exception and
        /// stays null until it is set.
        /// </summary>
        public PreliminaryBaggingBuild()
        {
            PreliminaryBagging = new PreliminaryBaggingDto();
            UnitParcelas = new Collection<UnitParcelaDto>();
            Varieties = new Collection<VarietyDto>();
            BananaEntities = new Collection<BananaEntityDto>();
            BananaPeriods = new Collection<BananaPeriodDto>();
            PlantationUnitParcelas = new Collection<PlantationUnitParcelaDto>();
            PlantationBananaEntities = new Collection<PlantationScopeItemDto>();
        }
    }
}
