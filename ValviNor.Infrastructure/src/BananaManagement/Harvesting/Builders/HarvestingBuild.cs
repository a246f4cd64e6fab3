/*
 * Carries the Harvesting DTO being filled in, together with banana lookup lists and logistics
 * lists for activities, operators, transportation equipment, trailers and teams. HarvestingBuilder
 * owns one instance and passes it along.
 */
namespace ValviNor.Infrastructure.BananaManagement.Harvesting.Builders
{
    using ValviNor.Core.BananaManagement.Harvesting.Dtos;
    using ValviNor.Core.BananaManagement.Dtos;    
    using ValviNor.Core.LogisticsManagement.Dtos;    
    using System.Collections.Generic;
    using System.Collections.ObjectModel;

    public class HarvestingBuild
    {
        /// <summary>
        /// Gets or sets the Harvesting.
        /// </summary>
        /// <value>
        /// The Harvesting.
        /// </value>
        public HarvestingDto Harvesting { get; set; }
        public ICollection<UnitParcelaDto> UnitParcelas { get; set; }
        public ICollection<VarietyDto> Varieties { get; set; }
        public ICollection<BananaEntityDto> BananaEntities { get; set; }
        public ICollection<BananaPeriodDto> BananaPeriods { get; set; }
        /// <summary>
        /// The constructor leaves this unset, unlike every collection here, so it stays null until
        /// something assigns it.
        /// </summary>
        public BananaPeriodDto BananaWorkingPeriod { get; set; }
        /// <summary>
        /// This is typed as PlantationScopeItemDto and is kept apart from BananaEntities.
        /// </summary>
        public ICollection<PlantationScopeItemDto> PlantationBananaEntities { get; set; }
        public ICollection<ActivityDto> Activities { get; set; }
        public ICollection<OperatorDto> Operators { get; set; }
        public ICollection<TransportationEquipmentDto> TransportationEquipment { get; set; }
        public ICollection<TrailerDto> Trailers { get; set; }
        public ICollection<PlantationTeamDto> PlantationTeams { get; set; }
        public ICollection<TeamDto> Teams { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="HarvestingBuild"/> class.
        /// </summary>
        public HarvestingBuild()
        {
            // Each collection starts empty so readers can enumerate it without null checks;
            // assigning a property swaps in another collection instead of adding to this one.
            Harvesting = new HarvestingDto();
            UnitParcelas = new Collection<UnitParcelaDto>();
            Varieties = new Collection<VarietyDto>();
            BananaEntities = new Collection<BananaEntityDto>();
            BananaPeriods = new Collection<BananaPeriodDto>();
            PlantationBananaEntities = new Collection<PlantationScopeItemDto>();
            Activities = new Collection<ActivityDto>();
            // The qualified name resolves through the enclosing ValviNor namespace to the same
            // OperatorDto type that the Operators property declares through its using directive.
            Operators = new Collection<Core.LogisticsManagement.Dtos.OperatorDto>();
            TransportationEquipment = new Collection<TransportationEquipmentDto>();
            Trailers = new Collection<TrailerDto>();
            PlantationTeams = new Collection<PlantationTeamDto>();
            Teams = new Collection<TeamDto>();
        }
    }
}
