/*
 * Entry point for building a preliminary bagging. The builder owns one PreliminaryBaggingBuild,
 * and each read of Bagging opens a chain over that same build using the builder's services and
 * token. After the chain runs, converting the builder to PreliminaryBaggingBuild returns the
 * filled object.
 */
using ValviNor.Infrastructure.BananaManagement.BananaPeriod.Interfaces;
using ValviNor.Infrastructure.BananaManagement.BusinessEntity.Interfaces;
using ValviNor.Infrastructure.BananaManagement.PlantationScope.Interfaces;
using ValviNor.Infrastructure.BananaManagement.PreliminaryBagging.Interfaces;
using ValviNor.Infrastructure.BananaManagement.UnitParcela.Interfaces;
using ValviNor.Infrastructure.BananaManagement.Variety.Interfaces;

namespace ValviNor.Infrastructure.BananaManagement.PreliminaryBagging.Builders
{
    public class PreliminaryBaggingBuilder
    {
        private readonly IPreliminaryBaggingService _preliminaryBaggingService;
        private readonly IUnitParcelaService _unitParcelaService;
        private readonly IVarietyService _varietyService;
        private readonly IBananaEntityService _bananaEntityService;
        private readonly IBananaPeriodService _bananaPeriodService;
        private readonly IPlantationScopeService _plantationScopeService;
        private readonly string _authToken;

        /// <summary>
        /// Created once per builder. Every application builder made from Bagging receives this same
        /// instance, so chains started from one builder never touch another builder's data.
        /// </summary>
        protected PreliminaryBaggingBuild preliminaryBaggingBuild = new PreliminaryBaggingBuild();
        public PreliminaryBaggingBuilder(
            IPreliminaryBaggingService preliminaryBaggingService,
            IUnitParcelaService unitParcelaService,
            IVarietyService varietyService,
            IBananaEntityService bananaEntityService,
            IBananaPeriodService bananaPeriodService,
            IPlantationScopeService plantationScopeService,
            string authToken)
        {
            _preliminaryBaggingService = preliminaryBaggingService;
            _unitParcelaService = unitParcelaService;
            _varietyService = varietyService;
            _bananaEntityService = bananaEntityService;
            _bananaPeriodService = bananaPeriodService;
            _plantationScopeService = plantationScopeService;
            _authToken = authToken;
        }

        /// <summary>
        /// Each read of this property constructs a new application builder. Because they all share
        /// this build, separate chains from one builder add to the same result.
        /// </summary>
        public PreliminaryBaggingApplicationBuilder Bagging => new PreliminaryBaggingApplicationBuilder(
            preliminaryBaggingBuild, 
            _preliminaryBaggingService, 
            _unitParcelaService, 
            _varietyService, 
            _bananaEntityService,
            _bananaPeriodService,
            _plantationScopeService,
            _authToken);

        /// <summary>
        /// Returns the live object, not a copy, so later chain calls still change what the caller
        /// holds.
        /// </summary>
        public static implicit operator PreliminaryBaggingBuild(PreliminaryBaggingBuilder pbb)
            => pbb.preliminaryBaggingBuild;
    }
}
