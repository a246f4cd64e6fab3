/*
 * Fills a shared PersonnelRequestBuild through chained calls. Two setters write the request id and
 * company id into its PersonnelRequest DTO. Loader methods fetch requesters, document requesters,
 * departments, jobs, user companies and the working period from the injected services. Each loader
 * blocks until its service call finishes and then stores the result on the build, so a chain's
 * fetches run one after another. Loaders that need an id take it as an argument rather than
 * reading the DTO, and the caller reads the build back by converting the PersonnelRequestBuilder
 * that supplied it.
 */
using ValviNor.Core.Auth.Dtos;
using ValviNor.Core.FinancialAccounting.Dtos;
using ValviNor.Core.HumanResources.Dtos;
using ValviNor.Infrastructure.DocumentManagement.DocumentRequester.Interfaces;
using ValviNor.Infrastructure.FinancialAccounting.Period.Interfaces;
using ValviNor.Infrastructure.HumanResources.Department.Interfaces;
using ValviNor.Infrastructure.HumanResources.Employee.Interfaces;
using ValviNor.Infrastructure.HumanResources.Job.Interfaces;
using ValviNor.Infrastructure.HumanResources.PersonnelRequest.Interfaces;
using ValviNor.Infrastructure.SystemManagement.UserCompany.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ValviNor.Infrastructure.HumanResources.PersonnelRequest.Builders
{
    public class PersonnelRequestApplicationBuilder : PersonnelRequestBuilder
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
        public PersonnelRequestApplicationBuilder(
            PersonnelRequestBuild personnelRequestBuild,
            IPersonnelRequestService personnelRequestService,
            IEmployeeService employeeService,
            IDocumentRequesterService documentRequesterService,
            IDepartmentService departmentService,
            IJobService jobService,
            IPeriodService periodService,
            IUserCompanyService userCompanyService,
            string authToken
            ) : base(
                personnelRequestService, 
                employeeService,
                documentRequesterService,
                departmentService,
                jobService,
                periodService,
                userCompanyService,
                authToken) 
        {
            // Overwrites the fresh build that the base field initializer created, so writes go to
            // the object owned by the builder that opened this chain.
            this.personnelRequestBuild = personnelRequestBuild;
            _personnelRequestService = personnelRequestService;
            _employeeService = employeeService;
            _documentRequesterService = documentRequesterService;
            _departmentService = departmentService;
            _jobService = jobService;
            _periodService = periodService;
            _userCompanyService = userCompanyService;
            _authToken = authToken;
        }
        public PersonnelRequestApplicationBuilder WithPersonnelRequestId(int id)
        {
            this.personnelRequestBuild.PersonnelRequest.PersonnelRequestId = id;
            return this;
        }
        /// <summary>
        /// Company ids are bytes here, so only values 0 to 255 fit. WithWorkingPeriod takes its own
        /// company id and does not read this field.
        /// </summary>
        public PersonnelRequestApplicationBuilder WithCompany(byte id)
        {
            this.personnelRequestBuild.PersonnelRequest.CompanyId = id;
            return this;
        }
        
        public PersonnelRequestApplicationBuilder WithRequesterList()
        {
            // Task.Run runs the async call on the thread pool and Result blocks until it ends. The
            // first argument to GetEmployeesAsync is always passed as 0.
            using (var task = Task.Run(() =>
                _employeeService.GetEmployeesAsync(0, _authToken)))
            {
                try
                {
                    // The new list replaces any requesters loaded before. A null result makes
                    // ToList throw inside the try.
                    personnelRequestBuild.Requesters = task.Result.ToList();
                }
                catch (Exception ex)
                {
                    // Failures arrive through Result as an AggregateException and are rethrown as
                    // a plain Exception with only its message, which drops the original type and
                    // stack trace.
                    throw new Exception(ex.Message) ;
                }
            }

            return this;
        }
        public PersonnelRequestApplicationBuilder WithDocumentRequesterList(int documentId)
        {
            // Only the document id varies between calls; the middle argument is always 0.
            using (var task = Task.Run(() =>
                _documentRequesterService.GetDocumentRequestersAsync(documentId, 0, _authToken)))
            {
                try
                {
                    personnelRequestBuild.DocumentRequesters = task.Result.ToList();
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
            }

            return this;
        }
        public PersonnelRequestApplicationBuilder WithDepartmentList()
        {
            using (var task = Task.Run(() =>
                _departmentService.GetDepartmentsAsync(_authToken)))
            {
                try
                {
                    personnelRequestBuild.Departments = task.Result.ToList();
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
            }

            return this;
        }
        public PersonnelRequestApplicationBuilder WithJobList()
        {
            using (var task = Task.Run(() =>
                _jobService.GetJobsAsync(_authToken)))
            {
                try
                {
                    personnelRequestBuild.Jobs = task.Result.ToList();
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
            }

            return this;
        }
        /// <summary>
        /// userId is passed through as given. The companies loaded for it are stored separately and
        /// are not checked against CompanyId on the DTO.
        /// </summary>
        public PersonnelRequestApplicationBuilder WithUserCompanyList(string userId)
        {
            using (var task = Task.Run(() =>
                _userCompanyService.GetUserCompaniesAsync(userId, _authToken)))
            {
                try
                {
                    personnelRequestBuild.UserCompanies = task.Result.ToList();
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
            }

            return this;
        }
        public PersonnelRequestApplicationBuilder WithWorkingPeriod(byte companyId)
        {
            // Unlike the other service calls here, this one takes the token first and the company
            // id second.
            using (var task = Task.Run(() =>
                _periodService.GetWorkingPeriodAsync(_authToken, companyId)))
            {
                try
                {
                    // Stored as a single PeriodDto. WorkingPeriod stays null until this runs,
                    // because the build's constructor leaves it unset.
                    personnelRequestBuild.WorkingPeriod = task.Result;
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
            }

            return this;
        }
    }
}
