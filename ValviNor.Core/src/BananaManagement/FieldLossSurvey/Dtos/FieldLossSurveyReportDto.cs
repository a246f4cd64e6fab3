/*
 * Flat report row for field loss survey output in which every property is either a string or a
 * nullable value, so any column may be left empty. Its property set is identical to
 * FinalBaggingReportDto and HarvestingReportDto, and none of them shares a base type, so a column
 * added to one is not added to the others.
 */
namespace ValviNor.Core.BananaManagement.FieldLossSurvey.Dtos
{
    using System;

    public  class FieldLossSurveyReportDto
    {
        public int? ReferenceId { get; set; }
        public string Document { get; set; }
        public DateTime? Date { get; set; }
        public string TeamNo { get; set; }
        public string Area { get; set; }
        public string Location { get; set; }
        public string UnitParcela { get; set; }
        public int? Quantity { get; set; }
        public string UnitMeasure { get; set; }
        public string Type { get; set; }
        public string DistType { get; set; }
        public string Age { get; set; }
        public int? WeekBag { get; set; }
        public string Color { get; set; }
        public string BagStatus { get; set; }
        public int? UpperHandQty { get; set; }
        public int? LowerHandQty { get; set; }
        public string Variety { get; set; }
        public string Material { get; set; }
        public decimal? MaterialQty { get; set; }
        public string MaterialUnitMeasure { get; set; }
        public int? LedgerQty { get; set; }
        public string IsInventory { get; set; }
        public string Type1 { get; set; }

        /// <summary>
        /// GrowerId, BananaYear and CalendarYear are separate nullable ints, so a row may carry
        /// either year, both or neither.
        /// </summary>
        public int? GrowerId { get; set; }
        public int? BananaYear { get; set; }
        public int? CalendarYear { get; set; }
        public decimal? Hectarage { get; set; }

        /// <summary>
        /// A stored nullable decimal beside Hectarage; nothing here derives one from the other, so
        /// whoever fills the row sets each on its own.
        /// </summary>
        public decimal? PerHactarage { get; set; }





    }
}
