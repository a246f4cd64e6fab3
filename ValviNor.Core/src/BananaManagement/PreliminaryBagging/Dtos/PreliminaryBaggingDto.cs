/*
 * Carries a full preliminary bagging document as header fields plus a list of
 * PreliminaryBaggingItemDto lines. Unit parcela, year, week, void flag and modification time are
 * all nullable, so a header may lack any of them.
 */
namespace ValviNor.Core.BananaManagement.PreliminaryBagging.Dtos
{
    using System;
    using System.Collections.Generic;
    public class PreliminaryBaggingDto
    {
        /// <summary>
        /// PreliminaryBaggingItems starts as an empty List, so a new document can take lines at
        /// once. The setter can still swap the list or set it to null.
        /// </summary>
        public PreliminaryBaggingDto()
        {
            PreliminaryBaggingItems = new List<PreliminaryBaggingItemDto>();
        }
        public int PreliminaryBaggingId { get; set; }
        public DateTime PreliminaryBaggingDate { get; set; }
        public int PlantationId { get; set; }
        public string PlantationName { get; set; }
        /// <summary>
        /// This is int? here but int in PreliminaryBaggingCondenseDto, so copying into the
        /// condensed type must pick a value when it is null.
        /// </summary>
        public int? UnitParcelaId { get; set; }
        public string UnitParcelaName { get; set; }
        public int VarietyId { get; set; }
        public string VarietyName { get; set; }
        public int BananaDocumentId { get; set; }
        public string BananaDocumentName { get; set; }
        public string Memo { get; set; }
        public int? BananaYear { get; set; }
        public int? BananaWeek { get; set; }
        public int? OldId { get; set; }
        public string UserId { get; set; }
        public bool? IsVoid { get; set; }
        public DateTime? ModifiedDate { get; set; }
        public IList<PreliminaryBaggingItemDto> PreliminaryBaggingItems { get; set; }
    }
}
