/*
 * A flat preliminary bagging header pairing plantation, unit parcela, variety and document ids
 * with their names. Unlike PreliminaryBaggingDto, UnitParcelaId here is a non-nullable int.
 */
using System;

namespace ValviNor.Core.BananaManagement.PreliminaryBagging.Dtos
{
    public class PreliminaryBaggingCondenseDto
    {
        public int PreliminaryBaggingId { get; set; }
        public DateTime PreliminaryBaggingDate { get; set; }
        public int PlantationId { get; set; }
        public string PlantationName { get; set; }
        public int UnitParcelaId { get; set; }
        public string UnitParcelaName { get; set; }
        public int VarietyId { get; set; }
        public string VarietyName { get; set; }
        public int BananaDocumentId { get; set; }
        public string BananaDocumentName { get; set; }
        public string Memo { get; set; }
        public string UserId { get; set; }
    }
}
