/*
 * A full personnel request holding header fields, a salary and rate type, a list of qualification
 * lines and a list of signatories. Each child row repeats PersonnelRequestId and CompanyId, which
 * key it back to this header.
 */
using System;
using System.Collections.Generic;

namespace ValviNor.Core.HumanResources.PersonnelRequest.Dtos
{
    public class PersonnelRequestDto
    {
        /// <summary>
        /// Both collections start as empty Lists, so loops and Add calls work on a fresh object.
        /// Assigning null through a setter makes a null check necessary again.
        /// </summary>
        public PersonnelRequestDto()
        {
            PersonnelRequestItems = new List<PersonnelRequestItemDto>();
            PersonnelRequestSignatories = new List<PersonnelRequestSignatoryDto>();
        }
        
        public int PersonnelRequestId { get; set; }
        public DateTime PersonnelRequestDate { get; set; }
        public byte CompanyId { get; set; }
        public string CompanyName { get; set; }
        public int BranchId { get; set; }
        public string BranchName { get; set; }
        public short DepartmentId { get; set; }
        public string DepartmentName { get; set; }
        public int? RequesterId { get; set; }
        public string RequesterName { get; set; }
        public int JobId { get; set; }
        public string JobName { get; set; }
        public int Quantity { get; set; }
        public string Gender { get; set; }
        public int? MinAge { get; set; }
        public int? MaxAge { get; set; }
        public string Justification { get; set; }
        public string RequestType { get; set; }
        public string EmploymentType { get; set; }
        public string ReplacedEmployee { get; set; }
        public string Replacement { get; set; }
        /// <summary>
        /// Salary is a non-nullable decimal, so an unset request reads 0 rather than blank.
        /// </summary>
        public decimal Salary { get; set; }
        public string RateType { get; set; }
        public string StartingSalaryMemo { get; set; }
        public string RequestMemo { get; set; }
        public DateTime? RequiredDate { get; set; }
        public DateTime? ApprovalDate { get; set; }
        public int DocumentId { get; set; }
        public string DocumentName { get; set; }
        public string UserId { get; set; }
        /// <summary>
        /// FreezeLevel is byte?, so it holds 0 to 255 or null.
        /// </summary>
        public byte? FreezeLevel { get; set; }
        public bool? IsVoid { get; set; }
        public DateTime? ModifiedDate { get; set; }
        public IList<PersonnelRequestItemDto> PersonnelRequestItems { get; set; }
        public IList<PersonnelRequestSignatoryDto> PersonnelRequestSignatories { get; set; }
    }
}
