/*
 * Entry point for building a personnel request. The builder owns one PersonnelRequestBuild, and
 * each read of Request opens a chain over that build using the builder's services and token.
 * Converting the builder to PersonnelRequestBuild afterwards returns what the chain filled.
 */
using ValviNor.Core.Auth.Dtos;
using ValviNor.Infrastructure.DocumentManagement.DocumentRequester.Interfaces;
using ValviNor.Infrastructure.FinancialAccounting.Period.Interfaces;
using ValviNor.Infrastructure.HumanResources.Department.Interfaces;
using ValviNor.Infrastructure.HumanResources.Employee.Interfaces;
using ValviNor.Infrastructure.HumanResources.Job.Interfaces;
using ValviNor.Infrastructure.HumanResources.PersonnelRequest.Interfaces;
using ValviNor.Infrastructure.SystemManagement.UserCompany.Interfaces;
using System.Collections.Generic;

namespace ValviNor.Infrastructure.HumanResources.PersonnelRequest.Builders
{
    public class PersonnelRequestBuilder
    {
        private readonly IPersonnelRequestService _personnelRequestService;
        private readonly IEmployeeService _employeeService;
        private readonly IDocumentRequesterService _documentRequesterService;
        private readonly IDepartmentService _departmentService;
        private readonly IJobService _jobService;
        private readonly IPeriodService _periodService;
        private readonly IUserCompanyService _userCompanyService;
        private readonly string _authToken;
        private readonly List<ApplicationToken> _appTokens;

        /// <summary>
        /// One build per builder instance. The same instance is passed to each chain, so every
        /// chain from this builder writes into it.
        /// </summary>
        protected PersonnelRequestBuild personnelRequestBuild = new PersonnelRequestBuild();
        public PersonnelRequestBuilder(
            IPersonnelRequestService personnelRequestService,
            IEmployeeService employeeService,
            IDocumentRequesterService documentRequesterService,
            IDepartmentService departmentService,
            IJobService jobService,
            IPeriodService periodService,
            IUserCompanyService userCompanyService,
            string authToken)
        {
            _personnelRequestService = personnelRequestService;
            _employeeService = employeeService;
            _documentRequesterService = documentRequesterService;
            _departmentService = departmentService;
            _jobService = jobService;
            _periodService = periodService;
            _userCompanyService = userCompanyService;
            _authToken = authToken;
        }      

        /// <summary>
        /// Each read creates a new application builder. Two reads of Request still share one build,
        /// so values set through either end up in the same result.
        /// </summary>
        public PersonnelRequestApplicationBuilder Request => new PersonnelRequestApplicationBuilder(
            personnelRequestBuild, 
            _personnelRequestService,
            _employeeService,
            _documentRequesterService,
            _departmentService,
            _jobService,
            _periodService,
            _userCompanyService,
            _authToken);

        /// <summary>
        /// Hands back the same object the chains modify, not a snapshot. Because
        /// PersonnelRequestApplicationBuilder derives from this class, a chain can itself be
        /// converted the same way.
        /// </summary>
        public static implicit operator PersonnelRequestBuild(PersonnelRequestBuilder prb)
            => prb.personnelRequestBuild;
    }
}
