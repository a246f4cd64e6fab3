/*
 * One line of a harvest processing document: a banana entity and a product with harvested and
 * rejected counts, followed by twelve numbered stock keeping item slots that use the header's slot
 * numbering and add a quantity to each slot.
 */
namespace ValviNor.Core.BananaManagement.HarvestProcessing.Dtos
{
    using System;

    public  class HarvestProcessingItemDto
    {
        /// <summary>
        /// Carries the same id and plantation names as the header fields, plus a SequenceId that
        /// tells lines within one document apart.
        /// </summary>
        public int HarvestProcessingId { get; set; }

        public int PlantationId { get; set; }

        public int SequenceId { get; set; }

        public int BananaEntityId { get; set; }

        public string BananaEntityName { get; set; }

        public int ProductId { get; set; }

        public string ProductName { get; set; }

        /// <summary>
        /// HarvestedQty and RejectedQty are plain ints that default to 0; nothing here ties them to
        /// each other or to the slot quantities.
        /// </summary>
        public int HarvestedQty { get; set; }

        public int RejectedQty { get; set; }
       
        /// <summary>
        /// Each slot groups four properties: a nullable id, a name, a nullable average net pack
        /// weight and a non-nullable quantity. An unused slot therefore shows a null id but a
        /// quantity of 0. For example, a line that uses only slots 1 and 3 has null ids in slots 2
        /// and 4 to 12, each with quantity 0.
        /// </summary>
        public int? StockKeepingItemId1 { get; set; }
        public string StockKeepingItemName1 { get; set; }
        public decimal? NetPackWeightAverage1 { get; set; }
        public  int StockKeepingItemQty1 { get; set; }
      
        public int? StockKeepingItemId2 { get; set; }
        public string StockKeepingItemName2 { get; set; }
        public decimal? NetPackWeightAverage2 { get; set; }
        public  int  StockKeepingItemQty2 { get; set; }
        
        public int? StockKeepingItemId3 { get; set; }
        public string StockKeepingItemName3 { get; set; }
        public decimal? NetPackWeightAverage3 { get; set; }
        public int StockKeepingItemQty3 { get; set; }
        
        public int? StockKeepingItemId4 { get; set; }
        public string StockKeepingItemName4 { get; set; }
        public decimal? NetPackWeightAverage4 { get; set; }
        public  int StockKeepingItemQty4 { get; set; }
       
        public int? StockKeepingItemId5 { get; set; }
        public string StockKeepingItemName5 { get; set; }
        public decimal? NetPackWeightAverage5 { get; set; }
        public  int StockKeepingItemQty5 { get; set; }

        public  int? StockKeepingItemId6 { get; set; }
        public string StockKeepingItemName6 { get; set; }
        public decimal? NetPackWeightAverage6 { get; set; }
        public  int StockKeepingItemQty6 { get; set; }

        public int? StockKeepingItemId7 { get; set; }
        public string StockKeepingItemName7 { get; set; }
        public decimal? NetPackWeightAverage7 { get; set; }
        public  int StockKeepingItemQty7 { get; set; }

        public  int? StockKeepingItemId8 { get; set; }
        public string StockKeepingItemName8 { get; set; }
        public decimal? NetPackWeightAverage8 { get; set; }
        public  int StockKeepingItemQty8 { get; set; }

        public int? StockKeepingItemId9 { get; set; }
        public string StockKeepingItemName9 { get; set; }
        public decimal? NetPackWeightAverage9 { get; set; }
        public  int StockKeepingItemQty9 { get; set; }

        public int? StockKeepingItemId10 { get; set; }
        public string StockKeepingItemName10 { get; set; }
        public decimal? NetPackWeightAverage10 { get; set; }
        public  int StockKeepingItemQty10 { get; set; }

        public int? StockKeepingItemId11 { get; set; }
        public string StockKeepingItemName11 { get; set; }
        public decimal? NetPackWeightAverage11 { get; set; }
        public  int StockKeepingItemQty11 { get; set; }

        /// <summary>
        /// Slot 12 is the last. There is no indexer or list, so code that loops over the slots has
        /// to build or name the properties itself, from StockKeepingItemQty1 through
        /// StockKeepingItemQty12.
        /// </summary>
        public int? StockKeepingItemId12 { get; set; }
        public string StockKeepingItemName12 { get; set; }
        public decimal? NetPackWeightAverage12 { get; set; }
        public int StockKeepingItemQty12 { get; set; }


        /// <summary>
        /// Nullable, so a line can exist without a modification timestamp.
        /// </summary>
        public DateTime? ModifiedDate { get; set; }
                  
    }
}
