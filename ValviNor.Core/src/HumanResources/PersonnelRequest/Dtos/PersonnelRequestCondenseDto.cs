/*
 * A flat personnel request header, without the salary, rate type, freeze level, void flag, and the
 * qualification and signatory lists that PersonnelRequestDto adds. Company, branch, department,
 * requester, job and document ids each come paired with a name.
 */
using System;

namespace ValviNor.Core.HumanResources.PersonnelRequest.Dtos
{
    public class PersonnelRequestCondenseDto
    {
        public int PersonnelRequestId { get; set; }
        public DateTime PersonnelRequestDate { get; set; }
        public byte CompanyId { get; set; }
        public string CompanyName { get; set; }
        public int BranchId { get; set; }
        public string BranchName { get; set; }
        /// <summary>
        /// This is short? here but short in PersonnelRequestDto, so copying a condensed row into
        /// the full type must pick a value when it is null.
        /// </summary>
        public short? DepartmentId { get; set; }
        public string DepartmentName { get; set; }
        public int? RequesterId { get; set; }
        public string RequesterName { get; set; }
        public int JobId { get; set; }
        public string JobName { get; set; }
        public int Quantity { get; set; }
        public string Gender { get; set; }
        /// <summary>
        /// MinAge and MaxAge can each be null on their own, and this type holds no rule linking the
        /// two.
        /// </summary>
        public int? MinAge { get; set; }
        public int? MaxAge { get; set; }
        public string Justification { get; set; }
        public string RequestType { get; set; }
        public string EmploymentType { get; set; }
        public string ReplacedEmployee { get; set; }
        public string Replacement { get; set; }
        public string StartingSalaryMemo { get; set; }
        public string RequestMemo { get; set; }
        public DateTime? RequiredDate { get; set; }
        public DateTime? ApprovalDate { get; set; }
        public string UserId { get; set; }
        public int DocumentId { get; set; }
        public string DocumentName { get; set; }
        public DateTime? ModifiedDate { get; set; }
    }
}
