/*
 * Holds the services and auth token needed to assemble a harvesting record, together with one
 * HarvestingBuild that starts empty. Each read of the Harvesting property creates a new
 * HarvestingApplicationBuilder and passes it that same build object, every service and the token.
 * All builders taken from one HarvestingBuilder therefore share a single build. The implicit
 * conversion returns that build, so the builder itself can be assigned to a HarvestingBuild
 * variable.
 */
namespace ValviNor.Infrastructure.BananaManagement.Harvesting.Builders
{
    using ValviNor.Infrastructure.BananaManagement.Harvesting.Interfaces;    
    using ValviNor.Infrastructure.BananaManagement.Variety.Interfaces;

    using ValviNor.Infrastructure.BananaManagement.BusinessEntity.Interfaces;
    using ValviNor.Infrastructure.BananaManagement.BananaPeriod.Interfaces;
    using ValviNor.Infrastructure.BananaManagement.PlantationScope.Interfaces;
    using ValviNor.Infrastructure.BananaManagement.Activity.Interfaces;
    using ValviNor.Infrastructure.LogisticsManagement.Operator.Interfaces;
    using ValviNor.Infrastructure.LogisticsManagement.TransportationEquipment.Interfaces;
    using ValviNor.Infrastructure.LogisticsManagement.Trailer.Interfaces;
    using ValviNor.Infrastructure.BananaManagement.Teams.Interfaces;

    public class HarvestingBuilder
    {
        /// <summary>
        /// The services and token are set once in the constructor and kept only to be forwarded to
        /// each HarvestingApplicationBuilder; this class makes no service calls itself.
        /// </summary>
        private readonly IHarvestingService _harvestingService;
        private readonly IVarietyService _varietyService;
        private readonly IBananaEntityService _bananaEntityService;
        private readonly IBananaPeriodService _bananaPeriodService;
        private readonly IPlantationScopeService _plantationScopeService;
        private readonly IActivityService _activityService;
        private readonly IOperatorService _operatorService;
        private readonly ITransportationEquipmentService _equipmentService;
        private readonly ITrailerService _trailerService;
        private readonly ITeamService _teamService;        
        private readonly string _authToken;

        /// <summary>
        /// The build is created once per builder and never replaced here. Because the field is
        /// protected and not readonly, a subclass can assign a different build, as
        /// FinalBaggingApplicationBuilder does with the final bagging field.
        /// </summary>
        protected HarvestingBuild harvestingBuild = new HarvestingBuild();

        /// <summary>
        /// Initializes a new instance of the <see cref="HarvestingBuilder"/> class.
        /// </summary>
        /// <param name="harvestingService">The harvesting service.</param>
        /// <param name="varietyService"></param>
        /// <param name="bananaEntityService"></param>
        /// <param name="bananaPeriodService"></param>
        /// <param name="plantationScopeService"></param>
        /// <param name="activityService"></param>
        /// <param name="operatorService"></param>
        /// <param name="equipmentService"></param>
        /// <param name="trailerService"></param>
        /// <param name="teamService"></param>
        /// <param name="authToken">The authToken.</param>
        public HarvestingBuilder(IHarvestingService harvestingService, IVarietyService varietyService
            , IBananaEntityService bananaEntityService, IBananaPeriodService bananaPeriodService, IPlantationScopeService plantationScopeService
            , IActivityService activityService, IOperatorService operatorService, ITransportationEquipmentService equipmentService, ITrailerService trailerService
            , ITeamService teamService, string authToken)
        {
            // No argument is checked, so a null service or token is stored and passed on
            // unchanged.
            _harvestingService = harvestingService;
            _varietyService = varietyService;
            _bananaEntityService = bananaEntityService;
            _bananaPeriodService = bananaPeriodService;
            _plantationScopeService = plantationScopeService;
            _activityService = activityService;
            _operatorService = operatorService;
            _equipmentService = equipmentService;
            _trailerService = trailerService;
            _teamService = teamService;
            // The token is readonly, so a builder keeps the same token for its whole life, and a
            // different token needs a new builder.
            _authToken = authToken;
        }

        /// <summary>
        /// Gets the Harvesting application builder.
        /// </summary>
        /// <value>
        /// The harvesting.
        /// </value>
        public HarvestingApplicationBuilder Harvesting
            => new HarvestingApplicationBuilder(harvestingBuild
                                              , _harvestingService
                                              , _varietyService
                                              , _bananaEntityService
                                              , _bananaPeriodService
                                              , _plantationScopeService
                                              , _activityService
                                              , _operatorService
                                              , _equipmentService
                                              , _trailerService
                                              , _teamService
                                              , _authToken);        

        /// <summary>
        /// Performs an implicit conversion from <see cref="HarvestingBuilder"/> to <see cref="HarvestingBuild"/>.
        /// </summary>
        /// <param name="hb">The hb.</param>
        /// <returns>
        /// The result of the conversion.
        /// </returns>
        public static implicit operator HarvestingBuild(HarvestingBuilder hb)
        {
            // This returns the builder's own instance, not a copy, so later changes to that shared
            // build show up in the object already returned. A null builder throws
            // NullReferenceException here.
            return hb.harvestingBuild;
        }
    }
}
