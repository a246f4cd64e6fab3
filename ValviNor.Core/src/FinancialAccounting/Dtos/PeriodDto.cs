/*
 * One accounting period for a company, given by Year, Month and Quincena, with nullable FromDate,
 * ToDate and IsOpen. CompanyId is a byte, which limits ids to 0 through 255.
 */
using System;

namespace ValviNor.Core.FinancialAccounting.Dtos
{
    public class PeriodDto
    {
        public byte CompanyId { get; set; }
        public string CompanyName { get; set; }
        public string CompanyCode { get; set; }
        public int Year { get; set; }
        public int Month { get; set; }
        public byte Quincena { get; set; }
        public DateTime? FromDate { get; set; }
        public DateTime? ToDate { get; set; }
        public bool? IsOpen { get; set; }
        public DateTime? ModifiedDate { get; set; }
    }
}
