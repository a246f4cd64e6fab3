/*
 * Describes one week entry, identified by Year and WeekNo, with the FromDate to ToDate span it
 * covers, an optional colour id and name, an open flag and a period number.
 */
namespace ValviNor.Core.BananaManagement.Dtos
{
    using System;

    public class BananaPeriodDto
    {
        public int Year { get; set; }

        public int WeekNo { get; set; }

        public DateTime FromDate { get; set; }

        public DateTime ToDate { get; set; }

        public int? ColorId { get; set; }

        public string ColorName { get; set; }

        public bool isOpen { get; set; }

        public int Period { get; set; }
    }
}
