/*
 * Carries one harvest processing record as flat properties with no behavior. Each plantation and
 * document id sits beside its display name, and the processing date is a plain DateTime.
 */
using System;

namespace ValviNor.Core.BananaManagement.HarvestProcessing.Dtos
{
    public class HarvestProcessingCondenseDto
    {
        public int HarvestProcessingId { get; set; }
        public DateTime HarvestProcessingDate { get; set; }
        public int PlantationId { get; set; }
        public string PlantationName { get; set; }
        public DateTime? PlantationStart { get; set; }
        public DateTime? PlantationEnd { get; set; }
        public int ManCount { get; set; }
        public string Memo { get; set; }
        public int? OldId { get; set; }
        public int BananaDocumentId { get; set; }
        public string BananaDocumentName { get; set; }
        public string UserId { get; set; }
        /// <summary>
        /// IsVoid is bool?, so a record can hold no void flag at all as well as true or false.
        /// </summary>
        public bool? IsVoid { get; set; }
        public DateTime? ModifiedDate { get; set; }
    }
}
