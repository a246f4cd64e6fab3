/*
 * Shapes one preliminary bagging report row as display values. Each number and date is nullable
 * and the rest are strings, so any column may be blank. Its columns match PlantingReportDto in
 * name, type and order.
 */
using System;

namespace ValviNor.Core.BananaManagement.PreliminaryBagging.Dtos
{
    public class PreliminaryBaggingReportDto
    {
        public int? ReferenceId { get; set; }
        public string Document { get; set; }
        public DateTime? Date { get; set; }
        public string TeamNo { get; set; }
        public string Area { get; set; }
        public string Location { get; set; }
        public string UnitParcela { get; set; }
        /// <summary>
        /// Quantity and LedgerQty are separate nullable ints; nothing in this type links their
        /// values.
        /// </summary>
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
        /// <summary>
        /// IsInventory is a string, not a bool, so it holds whatever text the report source
        /// supplies.
        /// </summary>
        public string IsInventory { get; set; }
        public string Type1 { get; set; }
        public int? GrowerId { get; set; }
        public int? BananaYear { get; set; }
        public int? CalendarYear { get; set; }
        public decimal? Hectarage { get; set; }
        public decimal? PerHactarage { get; set; }
    }
}
