/*
 * Carries the FinalBagging DTO being filled in, together with the lookup lists and the working
 * period that FinalBaggingApplicationBuilder loads beside it.
 */
namespace ValviNor.Infrastructure.BananaManagement.FinalBagging.Builders
{
    using ValviNor.Core.BananaManagement.FinalBagging.Dtos;
    using ValviNor.Core.BananaManagement.Dtos;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;

    public class FinalBaggingBuild
    {
        /// <summary>
        /// Gets or sets the FinalBagging.
        /// </summary>
        /// <value>
        /// The FinalBagging.
        /// </value>
        public FinalBaggingDto FinalBagging { get; set; }
        /// <summary>
        /// These are plain settable collections; the loaders replace them with new lists instead of
        /// adding to the ones created in the constructor.
        /// </summary>
        public ICollection<UnitParcelaDto> UnitParcelas { get; set; }
        public ICollection<VarietyDto> Varieties { get; set; }
        public ICollection<BananaEntityDto> BananaEntities { get; set; }
        public ICollection<BananaPeriodDto> BananaPeriods { get; set; }
        /// <summary>
        /// The constructor leaves only this member unset, so it is null until a working period is
        /// loaded.
        /// </summary>
        public BananaPeriodDto BananaWorkingPeriod { get; set; }
        public ICollection<PlantationUnitParcelaDto> PlantationUnitParcelas { get; set; }
        public ICollection<PlantationScopeItemDto> PlantationBananaEntities { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="FinalBaggingBuild"/> class.
        /// </summary>
        public FinalBaggingBuild()
        {
            // Every collection starts empty, so code can enumerate them before any loader has run
            // without null checks.
            FinalBagging = new FinalBaggingDto();
            UnitParcelas = new Collection<UnitParcelaDto>();
            Varieties = new Collection<VarietyDto>();
            BananaEntities = new Collection<BananaEntityDto>();
            BananaPeriods = new Collection<BananaPeriodDto>();
            PlantationUnitParcelas = new Collection<PlantationUnitParcelaDto>();
            PlantationBananaEntities = new Collection<PlantationScopeItemDto>();
        }
    }
}
