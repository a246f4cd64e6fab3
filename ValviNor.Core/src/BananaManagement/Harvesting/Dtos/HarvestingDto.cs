/*
 * Defines two shapes of a harvesting document header. HarvestingCondenseDto holds the header, trip
 * and team fields. HarvestingDto holds the same fields plus trip timestamps, a crew count, two
 * decimal quantities and a list of HarvestingItemDto lines. Neither class derives from the other,
 * so a field added to their shared part has to be added to both by hand.
 */
namespace ValviNor.Core.BananaManagement.Harvesting.Dtos
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Header-only form. Compared with HarvestingDto it has no TimeIn to GuardOut timestamps, no
    /// ManCount, FormalinQty or DowecideQty, and no item list.
    /// </summary>
    public  class HarvestingCondenseDto
    {

        public int HarvestingId { get; set; }

        public DateTime HarvestingDate { get; set; }

        public  int PlantationId { get; set; }

        public string PlantationName { get; set; }

        public int VarietyId { get; set; }

        public string VarietyName { get; set; }

        public  int TripId { get; set; }

        public  int BananaDocumentId { get; set; }

        public string BananaDocumentName { get; set; }

        public string Memo { get; set; }
        
        public int? BananaYear { get; set; }

        public int? BananaWeek { get; set; }

        public int? OldId { get; set; }

        /// <summary>
        /// The trip fields are all nullable or strings, so a record can exist with no equipment,
        /// trailer, trip number, activity or operator set. TripId, by contrast, is a plain int and
        /// reads 0 when unset.
        /// </summary>
        public int? EquipmentId { get; set; }
        public string TransportationEquipmentName { get; set; }
        public int? TrailerId { get; set; }
        public string TrailerName { get; set; }
        public int? TripNo { get; set; }
        public string TripMemo { get; set; }
        public int? ActivityId { get; set; }
        public string ActivityName { get; set; }
        public int? OperatorId { get; set; }
        public string OperatorName { get; set; }
        public string TripItemMemo { get; set; }


        public int? TeamId { get; set; }
        public string TeamName { get; set; }

        public string UserId { get; set; }

        public bool? IsVoid { get; set; }

        public DateTime? ModifiedDate { get; set; }

    }


    public  class HarvestingDto
    {
        public int HarvestingId { get; set; }

        public DateTime HarvestingDate { get; set; }

        public  int PlantationId { get; set; }

        public string PlantationName { get; set; }

        public int VarietyId { get; set; }

        public string VarietyName { get; set; }

        public  int TripId { get; set; }

        public  int BananaDocumentId { get; set; }

        public string BananaDocumentName { get; set; }

        public string Memo { get; set; }
        
        public int? BananaYear { get; set; }

        public int? BananaWeek { get; set; }

        public int? OldId { get; set; }


        public int? EquipmentId { get; set; }
        public string TransportationEquipmentName { get; set; }
        public int? TrailerId { get; set; }
        public string TrailerName { get; set; }
        public int? TripNo { get; set; }
        public string TripMemo { get; set; }
        public int? ActivityId { get; set; }
        public string ActivityName { get; set; }
        public int? OperatorId { get; set; }
        public string OperatorName { get; set; }
        /// <summary>
        /// Seventeen nullable timestamps follow, several as Start/End or First/Last pairs. Nothing
        /// in this class checks that an end is later than its start or that both halves of a pair
        /// are filled in.
        /// </summary>
        public DateTime? TimeIn { get; set; }
        public DateTime? PlantationOut { get; set; }
        public DateTime? FarmIn { get; set; }
        public DateTime? FirstPadLoad { get; set; }
        public DateTime? LastPadLoad { get; set; }
        public DateTime? FarmOut { get; set; }
        public DateTime? PlantationIn { get; set; }
        public DateTime? FirstPadUnload { get; set; }
        public DateTime? LastPadUnload { get; set; }
        public DateTime? BreakTimeStart { get; set; }
        public DateTime? BreakTimeEnd { get; set; }
        public DateTime? BreakDownStart { get; set; }
        public DateTime? BreakDownEnd { get; set; }
        public DateTime? OtherAdjustmentStart { get; set; }
        public DateTime? OtherAdjustmentEnd { get; set; }
        public DateTime? GuardIn { get; set; }
        public DateTime? GuardOut { get; set; }
        public string TripItemMemo { get; set; }


        public int? TeamId { get; set; }
        public string TeamName { get; set; }
        /// <summary>
        /// ManCount, FormalinQty and DowecideQty are non-nullable, so an unset value reads as 0 and
        /// cannot be told apart from a recorded zero.
        /// </summary>
        public int ManCount { get; set; }
        public decimal FormalinQty { get; set; }
        public decimal DowecideQty { get; set; }

        public string UserId { get; set; }

        public bool? IsVoid { get; set; }

        public DateTime? ModifiedDate { get; set; }

        public IList<HarvestingItemDto> HarvestingItems { get; set; }

        /// <summary>
        /// Starts with an empty line list so lines can be added without a null check; the setter
        /// may still replace it, including with null.
        /// </summary>
        public HarvestingDto()
        {
            HarvestingItems = new List<HarvestingItemDto>();

        }

    }
}
