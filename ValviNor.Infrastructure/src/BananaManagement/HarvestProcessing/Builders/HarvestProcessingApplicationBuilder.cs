/*
 * Fluent builder that fills a HarvestProcessingBuild shared with the HarvestProcessingBuilder that
 * created it. The id setters write straight into the HarvestProcessing DTO. Each With... method
 * calls one service synchronously and stores the loaded list or period on the build. Every method
 * returns this same instance, so calls chain and can come in any order, and converting the builder
 * implicitly to HarvestProcessingBuild yields the filled object.
 */
using ValviNor.Core.BananaManagement.Dtos;
using ValviNor.Core.SalesDistribution.Dtos;
using ValviNor.Infrastructure.BananaManagement.BananaPeriod.Interfaces;
using ValviNor.Infrastructure.BananaManagement.HarvestProcessing.Interfaces;
using ValviNor.Infrastructure.BananaManagement.PlantationScope.Interfaces;
using ValviNor.Infrastructure.SalesDistribution.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ValviNor.Infrastructure.BananaManagement.HarvestProcessing.Builders
{
    public class HarvestProcessingApplicationBuilder : HarvestProcessingBuilder
    {
        /// <summary>
        /// These are copies of the references that are also handed to the base constructor, kept
        /// here for the With... methods to use.
        /// </summary>
        private readonly IHarvestProcessingService _harvestProcessingService;
        private readonly IStockKeepingItemService _stockKeepingItemService;
        private readonly IPlantationScopeService _plantationScopeService;
        private readonly IProductService _productService;
        private readonly IBananaPeriodService _bananaPeriodService;
        private readonly string _authToken;

        public HarvestProcessingApplicationBuilder(
            HarvestProcessingBuild harvestProcessingBuild,
            IHarvestProcessingService harvestProcessingService,
            IStockKeepingItemService stockKeepingItemService,
            IPlantationScopeService plantationScopeService,
            IProductService productService,
            IBananaPeriodService bananaPeriodService,
            string authToken)
            : base(harvestProcessingService, stockKeepingItemService, plantationScopeService, productService, bananaPeriodService, authToken)
        {
            // Replaces the empty build made by the base field initializer with the caller's
            // instance, so values written here show up in that shared build and through the
            // implicit conversion.
            this.harvestProcessingBuild = harvestProcessingBuild;
            _harvestProcessingService = harvestProcessingService;
            _stockKeepingItemService = stockKeepingItemService;
            _plantationScopeService = plantationScopeService;
            _productService = productService;
            _bananaPeriodService = bananaPeriodService;
            _authToken = authToken;
        }

        public HarvestProcessingApplicationBuilder WithHarvestProcessingId(int id)
        {
            // Sets only the id; nothing is loaded for it, and a second call overwrites the first
            // value.
            harvestProcessingBuild.HarvestProcessing.HarvestProcessingId = id;
            return this;
        }

        public HarvestProcessingApplicationBuilder AtPlantation(int id)
        {
            harvestProcessingBuild.HarvestProcessing.PlantationId = id;
            return this;
        }

        public HarvestProcessingApplicationBuilder WithStockKeepingItemList()
        {
            // Task.Run starts the async call on the thread pool, away from the caller's
            // synchronization context, and reading Result below blocks this thread until it
            // completes, so the method returns only after the list is stored.
            using (Task<List<StockKeepingItemDto>> taskStockKeepingItemList = Task.Run(async () => await _stockKeepingItemService.GetStockKeepingItemsAsync(_authToken)))
            {
                try
                {
                    // ToList copies the returned list into a new one that replaces the build's
                    // collection. A failed call comes out of Result as an AggregateException and
                    // is rethrown as a plain Exception with only its message, so the original type
                    // and stack trace are lost.
                    harvestProcessingBuild.StockKeepingItems = taskStockKeepingItemList.Result.ToList();
                }
                catch (Exception E)
                { throw new Exception(E.Message); }
            }
            return this;
        }
        public HarvestProcessingApplicationBuilder WithPlantationBananaEntityList(int plantationId)
        {
            using (Task<List<PlantationScopeItemDto>> taskPlantationBananaEntityList = Task.Run(async () => await _plantationScopeService.GetPlantationBananaEntitiesAsync(plantationId, _authToken)))
            {
                try
                {
                    harvestProcessingBuild.PlantationBananaEntities = taskPlantationBananaEntityList.Result.ToList();
                }
                catch (Exception E)
                { throw new Exception(E.Message); }
            }
            return this;
        }
        public HarvestProcessingApplicationBuilder WithProductList(int plantationId)
        {
            using (Task<List<ProductDto>> taskProductList = Task.Run(async () => await _productService.GetProductsAsync(_authToken)))
            {
                try
                {
                    harvestProcessingBuild.Products = taskProductList.Result.ToList();
                }
                catch (Exception E)
                { throw new Exception(E.Message); }
            }
            return this;
        }

        public HarvestProcessingApplicationBuilder WithBananaWorkingPeriod()
        {
            using (Task<BananaPeriodDto> taskBananaWorkingPeriod = Task.Run(async () => await _bananaPeriodService.GetBananaWorkingPeriodAsync(_authToken)))
            {
                try
                {
                    // The period is stored as returned, null included, and the build's
                    // BananaWorkingPeriod stays null until this runs.
                    harvestProcessingBuild.BananaWorkingPeriod = taskBananaWorkingPeriod.Result;
                }
                catch (Exception E)
                { throw new Exception(E.Message); }
            }
            return this;
        }
    }
}
