namespace ValviNor.Infrastructure.BananaManagement.FinalBagging.Builders
{
    using ValviNor.Infrastructure.BananaManagement.FinalBagging.Interfaces;
    using ValviNor.Infrastructure.BananaManagement.UnitParcela.Interfaces;
    using ValviNor.Infrastructure.BananaManagement.Variety.Interfaces;
    using ValviNor.Infrastructure.BananaManagement.BusinessEntity.Interfaces;
    using ValviNor.Infrastructure.BananaManagement.BananaPeriod.Interfaces;
    using ValviNor.Infrastructure.BananaManagement.PlantationScope.Interfaces;

    /// <summary>
    /// Root of the final-bagging chain, and also the base of FinalBaggingApplicationBuilder. Each
    /// Bagging access makes a new step builder that writes into this instance's build.
    /// </summary>
    public class FinalBaggingBuilder
    {
        private readonly IFinalBaggingService _finalBaggingService;
        private readonly IUnitParcelaService _unitParcelaService;
        private readonly IVarietyService _varietyService;
        private readonly IBananaEntityService _bananaEntityService;
        private readonly IBananaPeriodService _bananaPeriodService;
        private readonly IPlantationScopeService _plantationScopeService;
        private readonly string _authToken;


        /// <summary>
        /// Each derived builder first gets its own new build from this initializer. Its constructor
        /// then replaces it with the parent's build, so the one created here goes unused in that
        /// case.
        /// </summary>
        protected FinalBaggingBuild finalBaggingBuild = new FinalBaggingBuild();

        /// <summary>
        /// Initializes a new instance of the <see cref="FinalBaggingBuilder"/> class.
        /// </summary>
        /// <param name="finalBaggingService">The final bagging service.</param>
        /// <param name="unitParcelaService"></param>
        /// <param name="varietyService"></param>
        /// <param name="bananaEntityService"></param>
        /// <param name="bananaPeriodService"></param>
        /// <param name="plantationScopeService"></param>
        /// <param name="authToken">The authToken.</param>
        public FinalBaggingBuilder(IFinalBaggingService finalBaggingService, IUnitParcelaService unitParcelaService, IVarietyService varietyService
                                 , IBananaEntityService bananaEntityService, IBananaPeriodService bananaPeriodService, IPlantationScopeService plantationScopeService
                                 , string authToken)
        {
            _finalBaggingService = finalBaggingService;
            _unitParcelaService = unitParcelaService;
            _varietyService = varietyService;
            _bananaEntityService = bananaEntityService;
            _bananaPeriodService = bananaPeriodService;
            _plantationScopeService = plantationScopeService;
            // Values are stored without validation. A null service or token shows up only when a
            // step uses it.
            _authToken = authToken;
        }

        /// <summary>
        /// Gets the FinalBagging application builder.
        /// </summary>
        /// <value>
        /// The finalbagging.
        /// </value>
        public FinalBaggingApplicationBuilder Bagging
            => new FinalBaggingApplicationBuilder(finalBaggingBuild, _finalBaggingService, _unitParcelaService, _varietyService
                , _bananaEntityService, _bananaPeriodService, _plantationScopeService, _authToken);

        /// <summary>
        /// Performs an implicit conversion from <see cref="FinalBaggingBuilder"/> to <see cref="FinalBaggingBuild"/>.
        /// </summary>
        /// <param name="fbbagging">The fbbagging.</param>
        /// <returns>
        /// The result of the conversion.
        /// </returns>
        public static implicit operator FinalBaggingBuild(FinalBaggingBuilder fbbagging)
        {
            // Returns the live shared build, not a copy.
            return fbbagging.finalBaggingBuild;
        }
    }
}
