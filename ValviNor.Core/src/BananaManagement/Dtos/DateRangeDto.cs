/*
 * Holds a described date range in which every field is nullable, so callers can leave the
 * sequence, either bound, the query type or the banana flag unset.
 */
namespace ValviNor.Core.BananaManagement.Dtos
{
    using System;

    public class DateRangeDto
    {
        public int? SequenceId { get; set; }

        public string Description { get; set; }

        public DateTime? FromDate { get; set; }

        public DateTime? ToDate { get; set; }

        public short? QueryTypeId { get; set; }

        public bool? IsBanana { get; set; }

    }
}
