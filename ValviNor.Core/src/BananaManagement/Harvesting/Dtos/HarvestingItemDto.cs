/*
 * One line of a harvesting document: a banana entity with counts for untagged and rejected fruit
 * and one count for each age from 7 to 16.
 */
namespace ValviNor.Core.BananaManagement.Harvesting.Dtos
{
    using System;

    public  class HarvestingItemDto
    {
        public int HarvestingId { get; set; }

        public int PlantationId { get; set; }

        public int SequenceId { get; set; }

        public int BananaEntityId { get; set; }

        public string BananaEntityName { get; set; }

        public int NoTagQty { get; set; }

        public int RejectedQty { get; set; }

        /// <summary>
        /// The ages are fixed columns Age7Qty to Age16Qty, ten in all, so an age outside that range
        /// has no field here; each count is a plain int that reads 0 when unset.
        /// </summary>
        public int Age7Qty { get; set; }

        public int Age8Qty { get; set; }

        public  int Age9Qty { get; set; }

        public  int Age10Qty { get; set; }

        public int Age11Qty { get; set; }

        public int Age12Qty { get; set; }

        public int Age13Qty { get; set; }

        public int Age14Qty { get; set; }

        public int Age15Qty { get; set; }

        public int Age16Qty { get; set; }

        public DateTime? ModifiedDate { get; set; }

    }
    
}
