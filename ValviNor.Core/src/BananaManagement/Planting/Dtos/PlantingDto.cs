/*
 * Carries a full planting document as header fields plus a list of PlantingItemDto lines, each
 * line holding counts for one banana entity.
 */
namespace ValviNor.Core.BananaManagement.Planting.Dtos
{
    using System;
    using System.Collections.Generic;
    public class PlantingDto
    {
        /// <summary>
        /// PlantingItems starts as an empty List, so code can Add lines or loop over it on a new
        /// object without a null check. The setter can still replace the list or set it to null.
        /// </summary>
        public PlantingDto()
        {
            PlantingItems = new List<PlantingItemDto>();
        }

        public int PlantingId { get; set; }
        public DateTime PlantingDate { get; set; }
        public int PlantationId { get; set; }
        public string PlantationName { get; set; }
        public int UnitParcelaId { get; set; }
        public string UnitParcelaName { get; set; }
        public int VarietyId { get; set; }
        public string VarietyName { get; set; }
        public int BananaDocumentId { get; set; }
        public string BananaDocumentName { get; set; }
        public string Memo { get; set; }
        /// <summary>
        /// BananaYear and BananaWeek are plain int, so they read 0 when never set; OldId is the one
        /// nullable number here.
        /// </summary>
        public int BananaYear { get; set; }
        public int BananaWeek { get; set; }
        public int? OldId { get; set; }
        public string UserId { get; set; }
        public IList<PlantingItemDto> PlantingItems { get; set; }
    }
}
