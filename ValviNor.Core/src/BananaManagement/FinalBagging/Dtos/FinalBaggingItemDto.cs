/*
 * One line of a final bagging document, tying a banana entity to upper- and lower-hand quantities
 * for three week slots (current, last and other), each with an optional week number, and to an
 * optional ledger account.
 */
namespace ValviNor.Core.BananaManagement.FinalBagging.Dtos
{
    using System;

    public  class FinalBaggingItemDto
    {
        public int FinalBaggingId { get; set; }

        public int PlantationId { get; set; }

        public int SequenceId { get; set; }

        public int BananaEntityId { get; set; }

        public string BananaEntityName { get; set; }

        /// <summary>
        /// The week numbers are nullable while the hand quantities are plain ints, so a slot with
        /// no week number still reports 0 for both of its quantities.
        /// </summary>
        public int? CurrentWeekNo { get; set; }
        public int? LastWeekNo { get; set; }
        public int? OtherWeekNo { get; set; }


        public int CurrentWeekUpperHandQty { get; set; }
        public int CurrentWeekLowerHandQty { get; set; }

        public int LastWeekUpperHandQty { get; set; }
        public int LastWeekLowerHandQty { get; set; }


        public int OtherWeekUpperHandQty { get; set; }
        public int OtherWeekLowerHandQty { get; set; }


        public  int? LedgerAccountId { get; set; }


        public DateTime? ModifiedDate { get; set; }

    }
    
}
