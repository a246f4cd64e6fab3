/*
 * One preliminary bagging line for a banana entity, keyed by PreliminaryBaggingId, PlantationId
 * and SequenceId. The four quantities are plain int that read 0 when unset.
 */
using System;

namespace ValviNor.Core.BananaManagement.PreliminaryBagging.Dtos
{
    public class PreliminaryBaggingItemDto
    {
        public int PreliminaryBaggingId { get; set; }
        public int PlantationId { get; set; }
        public int SequenceId { get; set; }
        public int BananaEntityId { get; set; }
        public string BananaEntityName { get; set; }
        public int BudBagQty { get; set; }
        public int EarlyBagQty { get; set; }
        public int RjrBagQty { get; set; }
        public int BudInjectionQty { get; set; }
        /// <summary>
        /// ModifiedDate is the only nullable value on the line.
        /// </summary>
        public DateTime? ModifiedDate { get; set; }
    }
}
