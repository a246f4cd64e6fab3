/*
 * Links a holder to a document within a company, branch and department, each id carried with its
 * name. HolderId is a string while the other ids are numeric, and IsActive and ModifiedDate may be
 * null.
 */
namespace ValviNor.Core.DocumentManagement.Dtos
{
    public class DocumentHolderDto
    {
        public int CompanyId { get; set; }
        public string CompanyName { get; set; }
        public int BranchId { get; set; }
        public string BranchName { get; set; }
        public int DocumentId { get; set; }
        public string DocumentName { get; set; }
        public int DocumentHolderTypeId { get; set; }
        public string DocumentHolderTypeName { get; set; }
        public string HolderId { get; set; }
        public string HolderName { get; set; }
        public short DepartmentId { get; set; }
        public string DepartmentName { get; set; }
        public bool? IsActive { get; set; }
        public System.DateTime? ModifiedDate { get; set; }
    }
}
