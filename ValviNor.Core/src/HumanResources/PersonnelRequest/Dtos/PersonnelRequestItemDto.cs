/*
 * One qualification line of a personnel request, keyed by PersonnelRequestId, CompanyId and
 * SequenceId, with a required ModifiedDate.
 */
using System;

namespace ValviNor.Core.HumanResources.PersonnelRequest.Dtos
{
    public class PersonnelRequestItemDto
    {
        public int PersonnelRequestId { get; set; }
        public byte CompanyId { get; set; }
        public int SequenceId { get; set; }
        public string Qualification { get; set; }
        public DateTime ModifiedDate { get; set; }
    }
}
