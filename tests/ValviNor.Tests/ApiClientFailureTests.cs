/*
 * Exercises the API clients' failure paths. A private handler answers every client built on it
 * with one status and one JSON body, and records the last request. With it, the first test checks
 * that failing reads, creates and deletes really reach the handler and raise HttpRequestException.
 * It then switches the same handler to 400 and checks that save methods put the server's error
 * text into the exception message. The second test uses a token from the shared fixture's server
 * to check that a cancelled client still sends, that a client sending no token is refused with the
 * server's text, and that the banana periods fetched for a year all carry that year.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using ValviNor.Core.BananaManagement.Dtos;
using ValviNor.Core.BananaManagement.FieldLossSurvey.Dtos;
using ValviNor.Core.BananaManagement.FinalBagging.Dtos;
using ValviNor.Core.BananaManagement.Planting.Dtos;
using ValviNor.Core.BananaManagement.PreliminaryBagging.Dtos;
using ValviNor.Core.HumanResources.Dtos;
using ValviNor.Core.HumanResources.PersonnelRequest.Dtos;
using ValviNor.UI.BananaManagement.BananaPeriod.Services;
using ValviNor.UI.BananaManagement.FieldLossSurvey.Services;
using ValviNor.UI.BananaManagement.FinalBagging.Services;
using ValviNor.UI.BananaManagement.Planting.Services;
using ValviNor.UI.BananaManagement.PreliminaryBagging.Services;
using ValviNor.UI.DocumentManagement.DocumentRequester.Services;
using ValviNor.UI.FinancialAccounting.Period.Services;
using ValviNor.UI.HumanResources.Department.Services;
using ValviNor.UI.HumanResources.Employee.Services;
using ValviNor.UI.HumanResources.PersonnelRequest.Services;
using ValviNor.UI.Services;
using Xunit;

namespace ValviNor.Tests
{
    /// <summary>
    /// The API clients when a call fails: answered by a fake handler with a failure status, and
    /// by the stand-in after a cancel, without a token and for one year's banana periods.
    /// </summary>
    [Collection("StandIn")]
    public class ApiClientFailureTests
    {
        /// <summary>
        /// Injected by xUnit; the StandIn collection attribute keeps the tests of every class in
        /// that collection from running in parallel with one another.
        /// </summary>
        private readonly StandInServerFixture _standIn;

        public ApiClientFailureTests(StandInServerFixture standIn)
        {
            _standIn = standIn;
        }

        /// <summary>
        /// Answers every request with Status and the JSON Body, and keeps the last request.
        /// </summary>
        private class FakeHandler : HttpMessageHandler
        {
            /// <summary>
            /// Public, mutable fields, so a test can change the answer between calls and see which
            /// request last arrived.
            /// </summary>
            public HttpStatusCode Status;
            public string Body;
            public HttpRequestMessage LastRequest;

            /// <summary>
            /// Completes at once with a fresh response, so each client reads its own content object
            /// rather than a shared one.
            /// </summary>
            protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
            {
                LastRequest = request;
                // Body must be set before any call, since StringContent throws on null content.
                return Task.FromResult(new HttpResponseMessage(Status) { Content = new StringContent(Body, Encoding.UTF8, "application/json") });
            }
        }

        [Fact]
        public async Task FailureStatusesAreRaised_AndA400OnSaveCarriesTheServersError()
        {
            // One handler backs every client below, so changing Status or Body later changes the
            // answer for all of them at once.
            var handler = new FakeHandler { Status = HttpStatusCode.InternalServerError, Body = "{\"error\":\"Server failed.\"}" };
            var finalBagging = new FinalBaggingApiService(new HttpClient(handler));
            var preliminaryBagging = new PreliminaryBaggingApiService(new HttpClient(handler));
            var period = new PeriodApiService(new HttpClient(handler));
            var department = new DepartmentApiService(new HttpClient(handler));
            var employee = new EmployeeApiService(new HttpClient(handler));
            var personnelRequest = new PersonnelRequestApiService(new HttpClient(handler));

            // Covers paged reads, a period read, a working-period read, department and employee
            // lists, an employee create and delete, and personnel requests; each one must fail on
            // the 500.
            var failing = new Func<Task>[]
            {
                () => finalBagging.GetFinalBaggingsCondenseAsync(0, 15, "t"),
                () => preliminaryBagging.GetPreliminaryBaggingsAsync(0, 15, "t"),
                () => period.GetPeriodsAsync("t", 1, DateTime.Today.Year, 1, 1),
                () => period.GetWorkingPeriodAsync("t", 1),
                () => department.GetDepartmentsAsync("t"),
                () => employee.GetEmployeesAsync(0, "t"),
                () => employee.CreateEmployeeAsync(new EmployeeDto(), "t"),
                () => employee.DeleteEmployeeAsync(1, "t"),
                () => personnelRequest.GetPersonnelRequestsAsync(0, 1, "t"),
            };
            foreach (var call in failing)
            {
                // Cleared before each call so the NotNull check proves this very call reached the
                // handler, not one made earlier.
                handler.LastRequest = null;
                // The exact type HttpRequestException is required, because xUnit's ThrowsAsync
                // does not accept a derived type.
                await Assert.ThrowsAsync<HttpRequestException>(call);
                Assert.NotNull(handler.LastRequest);
            }

            // From here every client above, and the ones built inline below, get a 400 whose body
            // names a field error.
            handler.Status = HttpStatusCode.BadRequest;
            handler.Body = "{\"error\":\"Name is required.\"}";
            var saves = new Func<Task>[]
            {
                () => finalBagging.CreateFinalBaggingAsync(new FinalBaggingDto(), "t"),
                () => new PlantingApiService(new HttpClient(handler)).UpdatePlantingAsync(new PlantingDto(), 1, 15, "t"),
                () => department.CreateDepartmentAsync(new DepartmentDto(), "t"),
                () => personnelRequest.UpdatePersonnelRequestAsync(new PersonnelRequestDto(), 1, 1, "t"),
                () => new FieldLossSurveyApiService(new HttpClient(handler)).UpdateFieldLossSurveyAsync(new FieldLossSurveyDto(), 1, 15, "t"),
                () => new PlantationScopeApiService(new HttpClient(handler)).CreatePlantationScopeAsync(new PlantationScopeDto(), "t"),
                () => preliminaryBagging.CreatePreliminaryBaggingAsync(new PreliminaryBaggingDto(), "t"),
            };
            // Saves must raise exactly System.Exception, not a subclass, and its message must
            // contain the error string from the 400 body.
            foreach (var save in saves)
                Assert.Contains("Name is required.", (await Assert.ThrowsAsync<Exception>(save)).Message);
        }

        [Fact]
        public async Task CancelledClientsSendAgain_NoTokenIsRefused_AndOneYearsBananaPeriodsAreFound()
        {
            // The token is issued by the fixture's server and is accepted by every client call in
            // this test.
            var token = _standIn.SignIn();

            var finalBagging = new FinalBaggingApiService(new HttpClient());
            // The cancel happens before any request, and the following read must still succeed, so
            // a cancel must not leave the client unable to send again.
            finalBagging.CancelHttpRequest();
            // Id 0 with plantation 15 must return a record whose PlantationId echoes 15; the
            // preliminary bagging client is checked the same way.
            Assert.Equal(15, (await finalBagging.GetFinalBaggingAsync(0, 15, token)).PlantationId);
            var preliminaryBagging = new PreliminaryBaggingApiService(new HttpClient());
            preliminaryBagging.CancelHttpRequest();
            Assert.Equal(15, (await preliminaryBagging.GetPreliminaryBaggingAsync(0, 15, token)).PlantationId);

            // This client method takes no token, so the request goes out unauthenticated and the
            // server's refusal text becomes the HttpRequestException message.
            var refused = await Assert.ThrowsAsync<HttpRequestException>(() => new DocumentRequesterApiService(new HttpClient()).GetDocumentRequestersAsync());
            Assert.Equal("You are not authorized to access this resource!", refused.Message);

            // The year is read once, so the request and the assertion use the same value.
            var year = DateTime.Today.Year;
            var weeks = await new BananaPeriodApiService(new HttpClient()).GetBananaPeriodsAsync(year, token);
            Assert.NotEmpty(weeks);
            // Every week returned must carry the requested year, and NotEmpty above keeps this
            // check from passing on an empty list.
            Assert.All(weeks, w => Assert.Equal(year, w.Year));
        }
    }
}
