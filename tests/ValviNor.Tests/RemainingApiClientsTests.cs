/*
 * Checks API clients against the in-process server shared through the StandIn collection. Each
 * test signs in through the fixture for a token, resolves clients from a container built by
 * AddApplicationApiServices, and compares what they answer with the records the server holds. The
 * first test creates final bagging, planting and preliminary bagging entries and reads each back,
 * either through a client or from the server's store. The second reads reference data under a
 * token for the EvtefenCloudAudience setting and creates one personnel request.
 */
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Linq;
using System.Threading.Tasks;
using ValviNor.Core.BananaManagement.FinalBagging.Dtos;
using ValviNor.Core.BananaManagement.Planting.Dtos;
using ValviNor.Core.BananaManagement.PreliminaryBagging.Dtos;
using ValviNor.Core.DocumentManagement.Dtos;
using ValviNor.Core.HumanResources.Dtos;
using ValviNor.Core.HumanResources.PersonnelRequest.Dtos;
using ValviNor.Core.SystemManagement.Dtos;
using ValviNor.Infrastructure.BananaManagement.FinalBagging.Interfaces;
using ValviNor.Infrastructure.BananaManagement.Planting.Interfaces;
using ValviNor.Infrastructure.BananaManagement.PreliminaryBagging.Interfaces;
using ValviNor.Infrastructure.DocumentManagement.DocumentHolder.Interfaces;
using ValviNor.Infrastructure.DocumentManagement.DocumentRequester.Interfaces;
using ValviNor.Infrastructure.FinancialAccounting.Period.Interfaces;
using ValviNor.Infrastructure.HumanResources.Department.Interfaces;
using ValviNor.Infrastructure.HumanResources.DepartmentSignatory.Interfaces;
using ValviNor.Infrastructure.HumanResources.Employee.Interfaces;
using ValviNor.Infrastructure.HumanResources.Job.Interfaces;
using ValviNor.Infrastructure.HumanResources.PersonnelRequest.Interfaces;
using ValviNor.Infrastructure.SystemManagement.UserCompany.Interfaces;
using ValviNor.UI.Extensions;
using Xunit;

namespace ValviNor.Tests
{
    /// <summary>
    /// The API clients that no screen uses yet, each resolved from the program's container and
    /// answered from the stand-in's store.
    /// </summary>
    [Collection("StandIn")]
    public class RemainingApiClientsTests
    {
        private readonly StandInServerFixture _standIn;
        /// <summary>
        /// Built from the API registrations only, with no views, so resolving a client never builds
        /// a screen; xUnit makes a new class instance per fact, so each test gets its own provider.
        /// </summary>
        private readonly IServiceProvider _provider = new ServiceCollection().AddApplicationApiServices().BuildServiceProvider();

        public RemainingApiClientsTests(StandInServerFixture standIn)
        {
            _standIn = standIn;
        }

        /// <summary>
        /// GetRequiredService throws when T is not registered, so a client missing from
        /// AddApplicationApiServices fails the test at this call.
        /// </summary>
        private T Service<T>() => _provider.GetRequiredService<T>();

        [Fact]
        public async Task OperationCloudClients_CreateAndListFromTheStore()
        {
            var token = _standIn.SignIn();
            // Passed twice to GetFinalBaggingsCondenseAsync below, so the list query covers this
            // single day and must still hold the entry just created on it.
            var day = new DateTime(2022, 6, 7);

            // The record fetched with 0 serves as a template: only its date is set before it is
            // sent back to be created, and the returned copy carries the id the list must contain.
            var finalBagging = await Service<IFinalBaggingService>().GetFinalBaggingAsync(0, 15, token);
            finalBagging.FinalBaggingDate = day;
            finalBagging = await Service<IFinalBaggingService>().CreateFinalBaggingAsync(finalBagging, token);
            Assert.Contains((await Service<IFinalBaggingService>().GetFinalBaggingsCondenseAsync(0, 15, token, day, day)),
                f => f.FinalBaggingId == finalBagging.FinalBaggingId);

            var planting = await Service<IPlantingService>().CreatePlantingAsync(new PlantingDto { PlantationId = 15, PlantingDate = day }, token);
            // The planting is read back by its new id with the same 15 it was created under, so
            // create and get must agree on both.
            Assert.Equal(planting.PlantingId, (await Service<IPlantingService>().GetPlantingAsync(planting.PlantingId, 15, token)).PlantingId);

            var preliminaryBagging = await Service<IPreliminaryBaggingService>().GetPreliminaryBaggingAsync(0, 15, token);
            preliminaryBagging.PreliminaryBaggingDate = day;
            preliminaryBagging = await Service<IPreliminaryBaggingService>().CreatePreliminaryBaggingAsync(preliminaryBagging, token);
            // Checked in the server's own "preliminary-baggings" records rather than through a
            // client read, so this passes only if the create reached the store.
            Assert.Contains(_standIn.Server.Records<PreliminaryBaggingDto>("preliminary-baggings"),
                p => p.PreliminaryBaggingId == preliminaryBagging.PreliminaryBaggingId);
        }

        [Fact]
        public async Task EvtefenCloudClients_AnswerTheStoredReferenceData()
        {
            // These clients need a token issued for the audience in the EvtefenCloudAudience
            // setting instead of the default OperationCloudAudience.
            var token = _standIn.SignIn(audienceSetting: "EvtefenCloudAudience");

            // Assert.Equal on two sequences compares item by item, so the client must keep the
            // store's order of names as well as their content.
            Assert.Equal(_standIn.Server.Records<DepartmentDto>("departments").Select(d => d.Name),
                (await Service<IDepartmentService>().GetDepartmentsAsync(token)).Select(d => d.Name));
            Assert.Equal(_standIn.Server.Records<JobDto>("jobs").Count, (await Service<IJobService>().GetJobsAsync(token)).Count);
            Assert.Equal(_standIn.Server.Records<EmployeeDto>("employees").Count, (await Service<IEmployeeService>().GetEmployeesAsync(0, token)).Count);
            Assert.Contains(await Service<IUserCompanyService>().GetUserCompaniesAsync("MGR001", token), c => c.CompanyId == 1);

            // The first stored signatory supplies the company, department and document for the
            // query, so at least that record should come back.
            var signatory = _standIn.Server.Records<DepartmentSignatoryDto>("department-signatories").First();
            Assert.NotEmpty(await Service<IDepartmentSignatoryService>().GetDepartmentSignatoriesAsync(
                signatory.CompanyId, 1, signatory.DepartmentId, signatory.DocumentId, token));

            var holder = _standIn.Server.Records<DocumentHolderDto>("document-holders").First();
            // The first stored holder supplies company, branch and document, so at least that
            // record should match the query.
            Assert.NotEmpty(await Service<IDocumentHolderService>().GetDocumentHoldersAsync(holder.CompanyId, holder.BranchId, holder.DocumentId, 0, 0, token));
            Assert.Equal(_standIn.Server.Records<DocumentRequesterDto>("document-requesters").Count,
                (await Service<IDocumentRequesterService>().GetDocumentRequestersAsync(0, 0, token)).Count);

            var request = await Service<IPersonnelRequestService>().CreatePersonnelRequestAsync(
                new PersonnelRequestDto { CompanyId = 1, PersonnelRequestDate = DateTime.Today }, token);
            // Reading the request back by the id returned from create checks that the assigned id
            // reaches the store.
            Assert.Equal(request.PersonnelRequestId, (await Service<IPersonnelRequestService>().GetPersonnelRequestAsync(request.PersonnelRequestId, token)).PersonnelRequestId);

            // Asks for today's year and month, so this passes only if the server answers a period
            // for the day the tests run.
            var period = await Service<IPeriodService>().GetPeriodsAsync(token, 1, DateTime.Today.Year, (byte)DateTime.Today.Month, 1);
            Assert.NotEmpty(period);
        }
    }
}
