/*
 * Data holder that a field loss survey screen is built from. It holds the survey DTO being edited
 * together with the lookup lists and working period that FieldLossSurveyApplicationBuilder loads
 * from the services. The constructor makes the DTO and the list properties non-null but empty.
 */
using ValviNor.Core.BananaManagement.Dtos;
using ValviNor.Core.BananaManagement.FieldLossSurvey.Dtos;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ValviNor.Infrastructure.BananaManagement.FieldLossSurvey.Builders
{
    public class FieldLossSurveyBuild
    {
        public FieldLossSurveyDto FieldLossSurvey { get; set; }
        public ICollection<UnitParcelaDto> UnitParcelas { get; set; }
        public ICollection<VarietyDto> Varieties { get; set; }
        public ICollection<BananaEntityDto> BananaEntities { get; set; }
        public ICollection<BananaPeriodDto> BananaPeriods { get; set; }
        /// <summary>
        /// The constructor does not set this, so it stays null until WithBananaWorkingPeriod runs.
        /// </summary>
        public BananaPeriodDto BananaWorkingPeriod { get; set; }
        public ICollection<PlantationUnitParcelaDto> PlantationUnitParcelas { get; set; }
        public ICollection<PlantationScopeItemDto> PlantationBananaEntities { get; set; }

        /// <summary>
        /// Starting from empty collections means a With method that is never called leaves an empty
        /// list rather than null.
        /// </summary>
        public FieldLossSurveyBuild()
        {
            this.FieldLossSurvey = new FieldLossSurveyDto();
            this.UnitParcelas = new Collection<UnitParcelaDto>();
            this.Varieties = new Collection<VarietyDto>();
            this.BananaEntities = new Collection<BananaEntityDto>();
            this.PlantationUnitParcelas = new Collection<PlantationUnitParcelaDto>();
            this.PlantationBananaEntities = new Collection<PlantationScopeItemDto>();
            this.BananaPeriods = new Collection<BananaPeriodDto>();
        }
    }
}
