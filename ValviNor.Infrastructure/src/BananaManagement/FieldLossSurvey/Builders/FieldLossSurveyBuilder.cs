/*
 * Entry point of the fluent field loss survey construction. It owns a FieldLossSurveyBuild and the
 * services and token needed to fill it. Its Survey property hands out
 * FieldLossSurveyApplicationBuilder instances bound to that same build. The implicit conversion
 * returns the filled build, for example at the end of a chain such as
 * Survey.On(date).WithVarietyList().
 */
using ValviNor.Infrastructure.BananaManagement.BananaPeriod.Interfaces;
using ValviNor.Infrastructure.BananaManagement.BusinessEntity.Interfaces;
using ValviNor.Infrastructure.BananaManagement.FieldLossSurvey.Interfaces;
using ValviNor.Infrastructure.BananaManagement.PlantationScope.Interfaces;
using ValviNor.Infrastructure.BananaManagement.UnitParcela.Interfaces;
using ValviNor.Infrastructure.BananaManagement.Variety.Interfaces;

namespace ValviNor.Infrastructure.BananaManagement.FieldLossSurvey.Builders
{
    public class FieldLossSurveyBuilder
    {
        /// <summary>
        /// Protected so that the derived builder can point it at a shared build; its constructor
        /// overwrites this initial instance.
        /// </summary>
        protected FieldLossSurveyBuild fieldLossSurveyBuild = new FieldLossSurveyBuild();

        private readonly IFieldLossSurveyService _fieldLossSurveyService;
        private readonly IUnitParcelaService _unitParcelaService;
        private readonly IVarietyService _varietyService;
        private readonly IBananaEntityService _bananaEntityService;
        private readonly IBananaPeriodService _bananaPeriodService;
        private readonly IPlantationScopeService _plantationScopeService;

        private readonly string _authToken;

        public FieldLossSurveyBuilder(IFieldLossSurveyService fieldLossSurveyService, IUnitParcelaService unitParcelaService, IVarietyService varietyService, 
            IBananaEntityService bananaEntityService, IBananaPeriodService bananaPeriodService, IPlantationScopeService plantationScopeService, string authToken)
        {
            _fieldLossSurveyService = fieldLossSurveyService;
            _unitParcelaService = unitParcelaService;
            _varietyService = varietyService;
            _bananaEntityService = bananaEntityService;
            _bananaPeriodService = bananaPeriodService;
            _plantationScopeService = plantationScopeService;

            _authToken = authToken;
        }

        /// <summary>
        /// Each get creates a new builder, but all of them share this builder's build object and
        /// services. Values set through one are visible through the others.
        /// </summary>
        public FieldLossSurveyApplicationBuilder Survey
        {
            get { return new FieldLossSurveyApplicationBuilder(fieldLossSurveyBuild, _fieldLossSurveyService, _unitParcelaService, _varietyService, _bananaEntityService, _bananaPeriodService, _plantationScopeService, _authToken); }
        }

        /// <summary>
        /// Returns the held instance itself, not a copy, so later builder calls still change the
        /// object already converted.
        /// </summary>
        public static implicit operator FieldLossSurveyBuild(FieldLossSurveyBuilder flsb)
        {
            return flsb.fieldLossSurveyBuild;
        }
    }
}
