/*
 * Ties a signatory to a document for one company department, with a name for each id, plus a
 * position and a byte Level. IsActive may be null, but ModifiedDate is a plain DateTime that reads
 * DateTime.MinValue when unset.
 */
using System;

namespace ValviNor.Core.HumanResources.Dtos
{
    public class DepartmentSignatoryDto
    {
        public byte CompanyId { get; set; }
        public string CompanyName { get; set; }
        public string CompanyCode { get; set; }
        public short DepartmentId { get; set; }
        public string DepartmentName { get; set; }
        public string SignatoryId { get; set; }
        public string SignatoryName { get; set; }
        public int DocumentId { get; set; }
        public string DocumentName { get; set; }
        public int PositionId { get; set; }
        public string PositionName { get; set; }
        public byte Level { get; set; }
        public bool? IsActive { get; set; }
        public DateTime ModifiedDate { get; set; }
    }
}
