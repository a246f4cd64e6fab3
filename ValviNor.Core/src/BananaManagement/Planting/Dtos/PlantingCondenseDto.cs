/*
 * Holds a planting header in flat form, each plantation, unit parcela, variety and document id
 * beside its name, with no line items, year, week or old id.
 */
using System;

namespace ValviNor.Core.BananaManagement.Planting.Dtos
{
    public class PlantingCondenseDto
    {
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
        public string UserId { get; set; }
    }
}
