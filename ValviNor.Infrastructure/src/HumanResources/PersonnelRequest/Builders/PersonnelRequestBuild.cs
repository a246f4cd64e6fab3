/*
 * Holds what a personnel request builder chain fills: one PersonnelRequestDto under edit, plus the
 * lookup lists and working period loaded for it.
 */
using ValviNor.Core.DocumentManagement.Dtos;
using ValviNor.Core.FinancialAccounting.Dtos;
using ValviNor.Core.HumanResources.Dtos;
using ValviNor.Core.HumanResources.PersonnelRequest.Dtos;
using ValviNor.Core.SystemManagement.Dtos;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ValviNor.Infrastructure.HumanResources.PersonnelRequest.Builders
{
    public class PersonnelRequestBuild
    {

        public PersonnelRequestDto PersonnelRequest { get; set; }
        public ICollection<EmployeeCondenseDto> Requesters { get; set; }
        public ICollection<DocumentRequesterDto> DocumentRequesters { get; set; }
        public ICollection<DepartmentDto> Departments { get; set; }
        public ICollection<JobDto> Jobs { get; set; }
        public ICollection<UserCompanyDto> UserCompanies { get; set; }
        public PeriodDto WorkingPeriod { get; set; }
        /// <summary>
        /// The DTO and all five collections are created here, so readers can enumerate them before
        /// any loader runs. WorkingPeriod is not set here and stays null until WithWorkingPeriod
        /// runs.
        /// </summary>
        public PersonnelRequestBuild()
        {
            PersonnelRequest = new PersonnelRequestDto();
            Requesters = new Collection<EmployeeCondenseDto>();
            DocumentRequesters = new Collection<DocumentRequesterDto>();
            Departments = new Collection<DepartmentDto>();
            Jobs = new Collection<JobDto>();
            UserCompanies = new Collection<UserCompanyDto>();
        }       
    }
}
