/*
 * Holds the harvest-processing record being assembled, together with the reference lists and
 * working period that HarvestProcessingApplicationBuilder loads for it.
 */
using ValviNor.Core.BananaManagement.HarvestProcessing.Dtos;
using ValviNor.Core.BananaManagement.Dtos;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using ValviNor.Core.SalesDistribution.Dtos;

namespace ValviNor.Infrastructure.BananaManagement.HarvestProcessing.Builders
{
    public class HarvestProcessingBuild
    {
        public HarvestProcessingDto HarvestProcessing { get; set; }        
        public ICollection<StockKeepingItemDto> StockKeepingItems { get; set; }        
        public ICollection<PlantationScopeItemDto> PlantationBananaEntities { get; set; }
        public ICollection<ProductDto> Products { get; set; }        
        public BananaPeriodDto BananaWorkingPeriod { get; set; }
        /// <summary>
        /// Starts the DTO and every collection as non-null and empty so setters can write at once;
        /// BananaWorkingPeriod alone stays null until it is loaded.
        /// </summary>
        public HarvestProcessingBuild()
        { 
            HarvestProcessing = new HarvestProcessingDto();
            StockKeepingItems = new Collection<StockKeepingItemDto>();
            PlantationBananaEntities = new Collection<PlantationScopeItemDto>();
            Products = new Collection<ProductDto>();
        }
    }
}
