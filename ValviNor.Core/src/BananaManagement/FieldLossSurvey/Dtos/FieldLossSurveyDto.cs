/*
 * Defines two shapes of a field loss survey header. FieldLossSurveyCondenseDto holds only the
 * header fields, and FieldLossSurveyDto holds the same fields plus a list of
 * FieldLossSurveyItemDto lines. Neither class derives from the other, so a header field added to
 * one has to be added to the other by hand to keep them matched.
 */
namespace ValviNor.Core.BananaManagement.FieldLossSurvey.Dtos
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Header-only form with no item list; its properties match FieldLossSurveyDto one for one.
    /// </summary>
    public  class FieldLossSurveyCondenseDto
    {
        public int FieldLossSurveyId { get; set; }

        public DateTime FieldLossSurveyDate { get; set; }

        public  int PlantationId { get; set; }

        public string PlantationName { get; set; }

        /// <summary>
        /// Nullable, unlike PlantationId, so a survey header may carry no unit parcela at all.
        /// </summary>
        public int? UnitParcelaId { get; set; }

        public string UnitParcelaName { get; set; }

        public int VarietyId { get; set; }

        public string VarietyName { get; set; }

        public  int BananaDocumentId { get; set; }

        public string BananaDocumentName { get; set; }

        public string Memo { get; set; }
        
        /// <summary>
        /// BananaYear and BananaWeek are both nullable and set independently, so one can be present
        /// while the other is null.
        /// </summary>
        public int? BananaYear { get; set; }

        public int? BananaWeek { get; set; }

        public int? OldId { get; set; }

        public string UserId { get; set; }

        public bool? IsVoid { get; set; }

        public DateTime? ModifiedDate { get; set; }

    }


    public  class FieldLossSurveyDto
    {
        public int FieldLossSurveyId { get; set; }

        public DateTime FieldLossSurveyDate { get; set; }

        public  int PlantationId { get; set; }

        public string PlantationName { get; set; }

        public int? UnitParcelaId { get; set; }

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

        public IList<FieldLossSurveyItemDto> FieldLossSurveyItems { get; set; }

        /// <summary>
        /// Starts with an empty item list so lines can be added straight away; the setter can still
        /// swap in another list, or null.
        /// </summary>
        public FieldLossSurveyDto()
        {
            FieldLossSurveyItems = new List<FieldLossSurveyItemDto>();

        }

    }
}
