/*
 * Holds one utilization report row for display. It has trip ticket and trip numbers, and text for
 * location, team, equipment, trailer, contractor and operator. It also has nullable quantities and
 * a run of start and end times. Every field is nullable or a string, so any column may be empty.
 */
using System;

namespace ValviNor.Core.BananaManagement.Utilization.Dtos
{
    public class UtilizationReportDto
    {
        public int? TripTicketNo { get; set; }
        public DateTime? Date { get; set; }
        public string Location { get; set; }
        public string UnitParcela { get; set; }
        public string TeamName { get; set; }
        public int? TripNo { get; set; }
        public string Equipment { get; set; }
        public string Trailer { get; set; }
        public string Contractor { get; set; }
        public int? ManPower { get; set; }
        /// <summary>
        /// FormalinQty and DowecideQty are decimal?, so fractional amounts fit, while Quantity and
        /// RejectedQty are whole numbers.
        /// </summary>
        public decimal? FormalinQty { get; set; }
        public decimal? DowecideQty { get; set; }
        public int? Quantity { get; set; }
        public int? RejectedQty { get; set; }
        /// <summary>
        /// From GuardHouseIn on, the checkpoint times are strings rather than DateTime. No time
        /// arithmetic or ordering is done on them here; they are shown as supplied.
        /// </summary>
        public string GuardHouseIn { get; set; }
        public string PlantationOut { get; set; }
        public string FarmIn { get; set; }
        public string FirstPadLoad { get; set; }
        public string LastPadLoad { get; set; }
        public string FarmOut { get; set; }
        public string PlantationIn { get; set; }
        public string FirstPadUnload { get; set; }
        public string LastPadUnload { get; set; }
        public string BreakTimeStart { get; set; }
        public string BreakTimeEnd { get; set; }
        public string BreakDownStart { get; set; }
        public string BreakDownEnd { get; set; }
        public string OtherAdjustmentStart { get; set; }
        public string OtherAdjustmentEnd { get; set; }
        /// <summary>
        /// OtherAdjustmentRemarks is free text for the other-adjustment start and end pair above
        /// it.
        /// </summary>
        public string OtherAdjustmentRemarks { get; set; }
        public string Operator { get; set; }
        public string UnitMeasure { get; set; }
        /// <summary>
        /// Activity is a nullable int, while the other descriptive columns are text.
        /// </summary>
        public int? Activity { get; set; }
        public string Variety { get; set; }
        public string GuardHouseOut { get; set; }
    }
}
