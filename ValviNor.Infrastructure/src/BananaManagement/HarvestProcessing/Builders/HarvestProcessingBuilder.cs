/*
 * Entry point of the harvest-processing fluent chain: it keeps the services and token, owns one
 * HarvestProcessingBuild, and hands both to a HarvestProcessingApplicationBuilder through the
 * Harvest property. That application builder works on the same build object. After chaining its
 * methods, the caller converts either builder implicitly to HarvestProcessingBuild to get the
 * result.
 */
using ValviNor.Infrastructure.BananaManagement.BananaPeriod.Interfaces;
using ValviNor.Infrastructure.BananaManagement.HarvestProcessing.Interfaces;
using ValviNor.Infrastructure.BananaManagement.PlantationScope.Interfaces;
using ValviNor.Infrastructure.SalesDistribution.Interfaces;

namespace ValviNor.Infrastructure.BananaManagement.HarvestProcessing.Builders
{
    public class HarvestProcessingBuilder
    {
        private readonly IHarvestProcessingService _harvestProcessingService;
        private readonly IStockKeepingItemService _stockKeepingItemService;
        private readonly IPlantationScopeService _plantationScopeService;
        private readonly IProductService _productService;
        private readonly IBananaPeriodService _bananaPeriodService;
        private readonly string _authToken;
        /// <summary>
        /// Created for every instance, including each HarvestProcessingApplicationBuilder, whose
        /// constructor then swaps in the shared build.
        /// </summary>
        protected HarvestProcessingBuild harvestProcessingBuild = new HarvestProcessingBuild();

        public HarvestProcessingBuilder(
            IHarvestProcessingService harvestProcessingService,
            IStockKeepingItemService stockKeepingItemService,
            IPlantationScopeService plantationScopeService,
            IProductService productService,
            IBananaPeriodService bananaPeriodService,
            string authToken)
        {
            _harvestProcessingService = harvestProcessingService;
            _stockKeepingItemService = stockKeepingItemService;
            _plantationScopeService = plantationScopeService;
            _productService = productService;
            _bananaPeriodService = bananaPeriodService;
            _authToken = authToken;
        }

        /// <summary>
        /// Each read creates a new application builder, but all of them share this builder's build,
        /// so separate chains still write into one object.
        /// </summary>
        public HarvestProcessingApplicationBuilder Harvest
        {
            get
            {
                return new HarvestProcessingApplicationBuilder(
                    harvestProcessingBuild,
                    _harvestProcessingService,
                    _stockKeepingItemService,
                    _plantationScopeService,
                    _productService,
                    _bananaPeriodService,
                    _authToken);
            }
        }

        /// <summary>
        /// Returns the build by reference, not a copy, so later builder calls keep changing the
        /// object the caller received.
        /// </summary>
        public static implicit operator HarvestProcessingBuild(HarvestProcessingBuilder hpb)
        {
            return hpb.harvestProcessingBuild;
        }
    }
}
