/*
 * One signatory slot on a personnel request, keyed by request, company, branch, department and
 * SequenceId. It holds the signer's id, name, position and byte Level. IsSigned, SignDate and
 * ActionStatusId are all nullable, so a new slot carries no signing state.
 */
using System;

namespace ValviNor.Core.HumanResources.PersonnelRequest.Dtos
{
    public class PersonnelRequestSignatoryDto
    {
        public int PersonnelRequestId { get; set; }
        public byte CompanyId { get; set; }
        public int BranchId { get; set; }
        public short DepartmentId { get; set; }
        public int SequenceId { get; set; }
        public string SignatoryId { get; set; }
        public string SignatoryName { get; set; }
        public int PositionId { get; set; }
        public string PositionName { get; set; }
        public byte Level { get; set; }
        public bool? IsSigned { get; set; }
        public DateTime? SignDate { get; set; }
        public int? ActionStatusId { get; set; }
        public DateTime? ModifiedDate { get; set; }
    }
}
