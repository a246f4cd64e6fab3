/*
 * Defines two shapes of a final bagging header. FinalBaggingCondenseDto holds only the header
 * fields, and FinalBaggingDto holds the same fields plus a list of FinalBaggingItemDto lines. The
 * two classes share no base type, so a header field added to one must also be added to the other
 * to keep them matched.
 */
namespace ValviNor.Core.BananaManagement.FinalBagging.Dtos
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Header-only form with no item list; its properties match FinalBaggingDto one for one.
    /// </summary>
    public  class FinalBaggingCondenseDto
    {
        public int FinalBaggingId { get; set; }

        public DateTime FinalBaggingDate { get; set; }

        public  int PlantationId { get; set; }

        public string PlantationName { get; set; }

        /// <summary>
        /// Nullable, unlike PlantationId, so a bagging header may carry no unit parcela.
        /// </summary>
        public  int? UnitParcelaId { get; set; }

        public string UnitParcelaName { get; set; }

        public int VarietyId { get; set; }

        public string VarietyName { get; set; }

        public  int BananaDocumentId { get; set; }

        public string BananaDocumentName { get; set; }

        public string Memo { get; set; }
        
        public int? BananaYear { get; set; }

        public int? BananaWeek { get; set; }

        public int? OldId { get; set; }

        public string UserId { get; set; }

        /// <summary>
        /// Nullable bool, so a header can be marked void, not void, or left unset as null.
        /// </summary>
        public bool? IsVoid { get; set; }

        public DateTime? ModifiedDate { get; set; }

    }


    public  class FinalBaggingDto
    {
        public int FinalBaggingId { get; set; }

        public DateTime FinalBaggingDate { get; set; }

        public  int PlantationId { get; set; }

        public string PlantationName { get; set; }

        public  int? UnitParcelaId { get; set; }

        public string UnitParcelaName { get; set; }

        public int VarietyId { get; set; }

        public string VarietyName { get; set; }

        public  int BananaDocumentId { get; set; }

        public string BananaDocumentName { get; set; }

        public string Memo { get; set; }
        
        public int? BananaYear { get; set; }

        public int? BananaWeek { get; set; }

        public int? OldId { get; set; }

        public string UserId { get; set; }

        public bool? IsVoid { get; set; }

        public DateTime? ModifiedDate { get; set; }

        public IList<FinalBaggingItemDto> FinalBaggingItems { get; set; }

        /// <summary>
        /// Starts with an empty item list so lines can be added without a null check; the setter
        /// can still replace it, including with null.
        /// </summary>
        public FinalBaggingDto()
        {
            FinalBaggingItems = new List<FinalBaggingItemDto>();

        }

    }
}
