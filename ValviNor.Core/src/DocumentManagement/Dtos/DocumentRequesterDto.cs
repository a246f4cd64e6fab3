/*
 * Pairs a requester with a document and department, each with its name. RequesterId is an int
 * here, unlike the string HolderId and SignatoryId beside it.
 */
using System;

namespace ValviNor.Core.DocumentManagement.Dtos
{
    public class DocumentRequesterDto
    {
        public int DocumentId { get; set; }
        public string DocumentName { get; set; }
        public int RequesterId { get; set; }
        public string RequesterName { get; set; }
        public short DepartmentId { get; set; }
        public string DepartmentName { get; set; }
        public bool? IsActive { get; set; }
        public DateTime? ModifiedDate { get; set; }
    }
}
