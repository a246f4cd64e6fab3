/*
 * Assigns a user to a company, branch and department, each id shown with its name, plus a
 * CodeName. IsDefault and IsActive are nullable bools, so each has three states.
 */
namespace ValviNor.Core.SystemManagement.Dtos
{
    public class UserCompanyDto
    {
        public string UserId { get; set; }
        public byte CompanyId { get; set; }
        public string CodeName { get; set; }
        public string CompanyName { get; set; }
        public int BranchId { get; set; }
        public string BranchName { get; set; }
        public short DepartmentId { get; set; }
        public string DepartmentName { get; set; }
        public bool? IsDefault { get; set; }
        public bool? IsActive { get; set; }
        public System.DateTime? ModifiedDate { get; set; }
    }
}
