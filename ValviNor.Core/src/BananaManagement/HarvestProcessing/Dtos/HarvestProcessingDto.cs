/*
 * Header of a harvest processing document for one plantation. It holds up to twelve stock keeping
 * item slots, optional plantation start and end times, a crew count, a document reference, a void
 * flag and the list of HarvestProcessingItemDto lines. The slots are numbered properties from 1 to
 * 12 rather than a collection, so any code that reads them has to name each property, and a
 * thirteenth slot would mean new properties both here and in HarvestProcessingItemDto.
 */
namespace ValviNor.Core.BananaManagement.HarvestProcessing.Dtos
{
    using System;
    using System.Collections.Generic;

    public  class HarvestProcessingDto
    {
        public int HarvestProcessingId { get; set; }

        public DateTime HarvestProcessingDate { get; set; }

        public int PlantationId { get; set; }

        public string PlantationName { get; set; }

        /// <summary>
        /// Slot 1 of 12. Each slot is an optional item id, its name and an optional average net
        /// pack weight. HarvestProcessingItemDto uses the same slot numbering on each line and adds
        /// a quantity per slot.
        /// </summary>
        public  int? StockKeepingItemId1 { get; set; }
        public string StockKeepingItemName1 { get; set; }
        public decimal? NetPackWeightAverage1 { get; set; }

        public int? StockKeepingItemId2 { get; set; }
        public string StockKeepingItemName2 { get; set; }
        public decimal? NetPackWeightAverage2 { get; set; }
        
        public int? StockKeepingItemId3 { get; set; }
        public string StockKeepingItemName3 { get; set; }
        public decimal? NetPackWeightAverage3 { get; set; }
        
        public int? StockKeepingItemId4 { get; set; }
        public string StockKeepingItemName4 { get; set; }
        public decimal? NetPackWeightAverage4 { get; set; }
        
        public int? StockKeepingItemId5 { get; set; }
        public string StockKeepingItemName5 { get; set; }
        public decimal? NetPackWeightAverage5 { get; set; }
        
        public  int? StockKeepingItemId6 { get; set; }
        public string StockKeepingItemName6 { get; set; }
        public decimal? NetPackWeightAverage6 { get; set; }
        
        public int? StockKeepingItemId7 { get; set; }
        public string StockKeepingItemName7 { get; set; }
        public decimal? NetPackWeightAverage7 { get; set; }

        public  int? StockKeepingItemId8 { get; set; }
        public string StockKeepingItemName8 { get; set; }
        public decimal? NetPackWeightAverage8 { get; set; }
        
        public int? StockKeepingItemId9 { get; set; }
        public string StockKeepingItemName9 { get; set; }
        public decimal? NetPackWeightAverage9 { get; set; }

        public int? StockKeepingItemId10 { get; set; }
        public string StockKeepingItemName10 { get; set; }
        public decimal? NetPackWeightAverage10 { get; set; }

        public int? StockKeepingItemId11 { get; set; }
        public string StockKeepingItemName11 { get; set; }
        public decimal? NetPackWeightAverage11 { get; set; }

        public int? StockKeepingItemId12 { get; set; }
        public string StockKeepingItemName12 { get; set; }
        public decimal? NetPackWeightAverage12 { get; set; }


        /// <summary>
        /// Both ends are nullable and nothing here checks that PlantationEnd is after
        /// PlantationStart.
        /// </summary>
        public DateTime? PlantationStart { get; set; }

        public DateTime? PlantationEnd { get; set; }

        /// <summary>
        /// A plain int, so an unset crew count reads as 0.
        /// </summary>
        public int ManCount { get; set; }

        public string Memo { get; set; }

        public int? OldId { get; set; }

        public int BananaDocumentId { get; set; }

        public string BananaDocumentName { get; set; }

        public string UserId { get; set; }

        public bool? IsVoid { get; set; }

        public DateTime? ModifiedDate { get; set; }

        public IList<HarvestProcessingItemDto> HarvestProcessingItems { get; set; }

        /// <summary>
        /// Starts with an empty line list so lines can be added without a null check; the setter
        /// may still replace it.
        /// </summary>
        public HarvestProcessingDto()
        {
            this.HarvestProcessingItems = new List<HarvestProcessingItemDto>();
        }            

    }
}
