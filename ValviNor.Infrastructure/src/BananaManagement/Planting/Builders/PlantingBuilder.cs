/*
 * Entry point of the planting fluent chain: it holds the planting-related services and the token,
 * and owns one PlantingBuild. Each time Planting is read, it passes that build with every service
 * to a new PlantingApplicationBuilder. The implicit conversion hands back the same build field, so
 * whatever the returned builder writes into that object is what the caller receives.
 */
using ValviNor.Infrastructure.BananaManagement.BananaPeriod.Interfaces;
using ValviNor.Infrastructure.BananaManagement.BusinessEntity.Interfaces;
using ValviNor.Infrastructure.BananaManagement.Planting.Interfaces;
using ValviNor.Infrastructure.BananaManagement.PlantationScope.Interfaces;
using ValviNor.Infrastructure.BananaManagement.UnitParcela.Interfaces;
using ValviNor.Infrastructure.BananaManagement.Variety.Interfaces;

namespace ValviNor.Infrastructure.BananaManagement.Planting.Builders
{
    public class PlantingBuilder
    {
        private readonly IPlantingService _plantingService;
        private readonly IUnitParcelaService _unitParcelaService;
        private readonly IVarietyService _varietyService;
        private readonly IBananaEntityService _bananaEntityService;
        private readonly IBananaPeriodService _bananaPeriodService;
        private readonly IPlantationScopeService _plantationScopeService;
        private readonly string _authToken;
        /// <summary>
        /// Made once per instance, this is the object that both the Planting property and the
        /// implicit conversion pass on.
        /// </summary>
        protected PlantingBuild plantingBuild = new PlantingBuild();
        public PlantingBuilder(
            IPlantingService plantingService,
            IUnitParcelaService unitParcelaService,
            IVarietyService varietyService,
            IBananaEntityService bananaEntityService,
            IBananaPeriodService bananaPeriodService,
            IPlantationScopeService plantationScopeService,
            string authToken)
        {
            _plantingService = plantingService;
            _unitParcelaService = unitParcelaService;
            _varietyService = varietyService;
            _bananaEntityService = bananaEntityService;
            _bananaPeriodService = bananaPeriodService;
            _plantationScopeService = plantationScopeService;
            _authToken = authToken;
        }
        /// <summary>
        /// Returns a fresh PlantingApplicationBuilder on every read, each one handed the same
        /// plantingBuild.
        /// </summary>
        public PlantingApplicationBuilder Planting
        {
            get
            {
                return new PlantingApplicationBuilder(
                    plantingBuild,
                    _plantingService,
                    _unitParcelaService,
                    _varietyService,
                    _bananaEntityService,
                    _bananaPeriodService,
                    _plantationScopeService,
                    _authToken);
            }
        }
        /// <summary>
        /// Returns the builder's field directly; converting a null PlantingBuilder throws
        /// NullReferenceException when the field is read.
        /// </summary>
        public static implicit operator PlantingBuild(PlantingBuilder pb)
        {
            return pb.plantingBuild;
        }
    }
}
