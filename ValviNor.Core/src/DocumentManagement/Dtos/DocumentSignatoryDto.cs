/*
 * Sets a signatory on a document at a short SignatoryLevel. IsActive and ModifiedDate are
 * non-nullable here, so unset they read false and DateTime.MinValue.
 */
using System;

namespace ValviNor.Core.DocumentManagement.Dtos
{
    public class DocumentSignatoryDto
    {
        public int DocumentId { get; set; }
        public string SignatoryId { get; set; }
        public int BusinessEntityId { get; set; }
        public short SignatoryLevel { get; set; }
        public bool IsActive { get; set; }
        public DateTime ModifiedDate { get; set; }
    }
}
