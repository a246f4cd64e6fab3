/*
 * Registers each remote API service as a typed HttpClient, pairing the interface that consumers
 * ask for with the class that calls the cloud API. For each pair, the client factory builds a
 * fresh HttpClient and passes it to the class's constructor whenever the interface is resolved.
 * That lets services such as DocumentRequesterApiService set a base address and headers on a
 * client of their own. Every registration after the auth one also installs a primary handler that
 * inflates gzip bodies. The same collection is returned so startup code can chain further calls.
 */
using ValviNor.Infrastructure.Auth.Interfaces;
using ValviNor.Infrastructure.BananaManagement.PlantationScope.Interfaces;
using ValviNor.UI.Auth.Services;
using ValviNor.UI.BananaManagement.HarvestProcessing.Services;
using ValviNor.UI.Services;
using Microsoft.Extensions.DependencyInjection;
using System.Net;
using System.Net.Http;
using ValviNor.Infrastructure.BananaManagement.HarvestProcessing.Interfaces;
using ValviNor.Infrastructure.BananaManagement.BananaPeriod.Interfaces;
using ValviNor.Infrastructure.SalesDistribution.Interfaces;
using ValviNor.UI.BananaManagement.BananaPeriod.Services;
using ValviNor.UI.SalesDistribution.Services;
using ValviNor.Infrastructure.BananaManagement.FinalBagging.Interfaces;
using ValviNor.Infrastructure.BananaManagement.Planting.Interfaces;
using ValviNor.Infrastructure.BananaManagement.PreliminaryBagging.Interfaces;
using ValviNor.Infrastructure.HumanResources.PersonnelRequest.Interfaces;
using ValviNor.Infrastructure.HumanResources.Department.Interfaces;
using ValviNor.Infrastructure.HumanResources.DepartmentSignatory.Interfaces;
using ValviNor.Infrastructure.HumanResources.Employee.Interfaces;
using ValviNor.Infrastructure.HumanResources.Job.Interfaces;
using ValviNor.Infrastructure.DocumentManagement.DocumentHolder.Interfaces;
using ValviNor.Infrastructure.DocumentManagement.DocumentRequester.Interfaces;
using ValviNor.Infrastructure.FinancialAccounting.Period.Interfaces;
using ValviNor.Infrastructure.SystemManagement.UserCompany.Interfaces;
using ValviNor.Infrastructure.SystemManagement.UserMenu.Interfaces;
using ValviNor.UI.BananaManagement.FinalBagging.Services;
using ValviNor.UI.BananaManagement.Planting.Services;
using ValviNor.UI.BananaManagement.PreliminaryBagging.Services;
using ValviNor.UI.HumanResources.PersonnelRequest.Services;
using ValviNor.UI.HumanResources.Department.Services;
using ValviNor.UI.HumanResources.DepartmentSignatory.Services;
using ValviNor.UI.HumanResources.Employee.Services;
using ValviNor.UI.HumanResources.Job.Services;
using ValviNor.UI.DocumentManagement.DocumentHolder.Services;
using ValviNor.UI.DocumentManagement.DocumentRequester.Services;
using ValviNor.UI.FinancialAccounting.Period.Services;
using ValviNor.UI.SystemManagement.UserCompany.Services;
using ValviNor.UI.SystemManagement.UserMenu.Services;
using ValviNor.Infrastructure.BananaManagement.FieldLossSurvey.Interfaces;
using ValviNor.Infrastructure.BananaManagement.UnitParcela.Interfaces;
using ValviNor.Infrastructure.BananaManagement.Variety.Interfaces;
using ValviNor.Infrastructure.BananaManagement.BusinessEntity.Interfaces;
using ValviNor.UI.BananaManagement.FieldLossSurvey.Services;
using ValviNor.UI.BananaManagement.UnitParcela.Services;
using ValviNor.UI.BananaManagement.Variety.Services;
using ValviNor.UI.BananaManagement.BananaEntity.Services;
using ValviNor.Infrastructure.BananaManagement.Harvesting.Interfaces;
using ValviNor.Infrastructure.BananaManagement.Activity.Interfaces;
using ValviNor.Infrastructure.BananaManagement.Teams.Interfaces;
using ValviNor.Infrastructure.LogisticsManagement.Operator.Interfaces;
using ValviNor.Infrastructure.LogisticsManagement.TransportationEquipment.Interfaces;
using ValviNor.Infrastructure.LogisticsManagement.Trailer.Interfaces;
using ValviNor.UI.BananaManagement.Harvesting.Services;
using ValviNor.UI.BananaManagement.Activity.Services;
using ValviNor.UI.BananaManagement.Teams.Services;
using ValviNor.UI.LogisticsManagement.Operator.Services;
using ValviNor.UI.LogisticsManagement.TransportationEquipment.Services;
using ValviNor.UI.LogisticsManagement.Trailer.Services;

namespace ValviNor.UI.Extensions
{
    public static class ApplicationServicesExtensions
    {
        /// <summary>
        /// This only adds registrations; nothing is constructed until an interface is resolved. A
        /// missing EvtefenCloudBaseAddress setting therefore surfaces in the service constructors
        /// at resolve time, not here.
        /// </summary>
        public static IServiceCollection AddApplicationApiServices(this IServiceCollection services)
        {
            // Auth keeps the default primary handler, since no decompression is configured for it
            // here.
            services.AddHttpClient<IAuthService, AuthApiService>();
            // ConfigurePrimaryHttpMessageHandler replaces the innermost handler, the one that
            // opens connections. The lambda returns an HttpClientHandler with
            // AutomaticDecompression set to GZip, so a body sent with Content-Encoding gzip is
            // inflated before ReadAsStreamAsync hands it on. The factory pools the handler it
            // builds and reuses it for new clients until its lifetime, two minutes by default,
            // runs out. It does not call the lambda once per client.
            services.AddHttpClient<IHarvestProcessingService, HarvestProcessingApiService>()
                .ConfigurePrimaryHttpMessageHandler(handler => new HttpClientHandler { AutomaticDecompression = DecompressionMethods.GZip });

            services.AddHttpClient<IBananaPeriodService, BananaPeriodApiService>()
                .ConfigurePrimaryHttpMessageHandler(handler => new HttpClientHandler { AutomaticDecompression = DecompressionMethods.GZip });

            services.AddHttpClient<IStockKeepingItemService, StockKeepingItemApiService>()
                .ConfigurePrimaryHttpMessageHandler(handler => new HttpClientHandler { AutomaticDecompression = DecompressionMethods.GZip });

            // The lambdas are identical, but each registration gets its own handler pool. The
            // factory keeps handlers per client name, and each typed client is named after its
            // interface.
            services.AddHttpClient<IPlantationScopeService, PlantationScopeApiService>()
                .ConfigurePrimaryHttpMessageHandler(handler => new HttpClientHandler { AutomaticDecompression = DecompressionMethods.GZip });

            services.AddHttpClient<IProductService, ProductApiService>()
                .ConfigurePrimaryHttpMessageHandler(handler => new HttpClientHandler { AutomaticDecompression = DecompressionMethods.GZip });

            services.AddHttpClient<IFinalBaggingService, FinalBaggingApiService>()
                .ConfigurePrimaryHttpMessageHandler(handler => new HttpClientHandler { AutomaticDecompression = DecompressionMethods.GZip });

            services.AddHttpClient<IPlantingService, PlantingApiService>()
                .ConfigurePrimaryHttpMessageHandler(handler => new HttpClientHandler { AutomaticDecompression = DecompressionMethods.GZip });

            services.AddHttpClient<IPreliminaryBaggingService, PreliminaryBaggingApiService>()
                .ConfigurePrimaryHttpMessageHandler(handler => new HttpClientHandler { AutomaticDecompression = DecompressionMethods.GZip });

            services.AddHttpClient<IPersonnelRequestService, PersonnelRequestApiService>()
                .ConfigurePrimaryHttpMessageHandler(handler => new HttpClientHandler { AutomaticDecompression = DecompressionMethods.GZip });

            services.AddHttpClient<IDepartmentService, DepartmentApiService>()
                .ConfigurePrimaryHttpMessageHandler(handler => new HttpClientHandler { AutomaticDecompression = DecompressionMethods.GZip });

            services.AddHttpClient<IDepartmentSignatoryService, DepartmentSignatoryApiService>()
                .ConfigurePrimaryHttpMessageHandler(handler => new HttpClientHandler { AutomaticDecompression = DecompressionMethods.GZip });

            // With one parameter, the lambda takes the service provider and leaves it unused. The
            // handler is built from scratch whenever the factory needs a new one.
            services.AddHttpClient<IEmployeeService, EmployeeApiService>()
                .ConfigurePrimaryHttpMessageHandler(handler => new HttpClientHandler { AutomaticDecompression = DecompressionMethods.GZip });

            services.AddHttpClient<IJobService, JobApiService>()
                .ConfigurePrimaryHttpMessageHandler(handler => new HttpClientHandler { AutomaticDecompression = DecompressionMethods.GZip });

            // The document holder and requester services ask for gzip in their own Accept-Encoding
            // header on every request. This handler turns those compressed replies back into plain
            // JSON; without it, ReadAndDeserializeFromJson would receive gzip bytes.
            services.AddHttpClient<IDocumentHolderService, DocumentHolderApiService>()
                .ConfigurePrimaryHttpMessageHandler(handler => new HttpClientHandler { AutomaticDecompression = DecompressionMethods.GZip });

            // DocumentRequesterApiService keeps its CancellationTokenSource per instance. The
            // factory creates a new instance on each resolve, so CancelServiceRequest reaches only
            // calls made through the same instance it is called on.
            services.AddHttpClient<IDocumentRequesterService, DocumentRequesterApiService>()
                .ConfigurePrimaryHttpMessageHandler(handler => new HttpClientHandler { AutomaticDecompression = DecompressionMethods.GZip });

            services.AddHttpClient<IPeriodService, PeriodApiService>()
                .ConfigurePrimaryHttpMessageHandler(handler => new HttpClientHandler { AutomaticDecompression = DecompressionMethods.GZip });

            // Registration depends only on the two type arguments, so the user company and user
            // menu classes get the same transient lifetime and gzip handler as the API services
            // around them.
            services.AddHttpClient<IUserCompanyService, UserCompanyService>()
                .ConfigurePrimaryHttpMessageHandler(handler => new HttpClientHandler { AutomaticDecompression = DecompressionMethods.GZip });

            services.AddHttpClient<IUserMenuService, UserMenuService>()
                .ConfigurePrimaryHttpMessageHandler(handler => new HttpClientHandler { AutomaticDecompression = DecompressionMethods.GZip });

            services.AddHttpClient<IFieldLossSurveyService, FieldLossSurveyApiService>()
                .ConfigurePrimaryHttpMessageHandler(handler => new HttpClientHandler { AutomaticDecompression = DecompressionMethods.GZip });

            services.AddHttpClient<IUnitParcelaService, UnitParcelaApiService>()
                .ConfigurePrimaryHttpMessageHandler(handler => new HttpClientHandler { AutomaticDecompression = DecompressionMethods.GZip });

            services.AddHttpClient<IVarietyService, VarietyApiService>()
                .ConfigurePrimaryHttpMessageHandler(handler => new HttpClientHandler { AutomaticDecompression = DecompressionMethods.GZip });

            services.AddHttpClient<IBananaEntityService, BananaEntityApiService>()
                .ConfigurePrimaryHttpMessageHandler(handler => new HttpClientHandler { AutomaticDecompression = DecompressionMethods.GZip });

            // Typed clients are transient. A class that takes one of these interfaces in its
            // constructor gets a new instance with a new HttpClient each time that class is
            // created, while the pooled handler underneath is shared.
            services.AddHttpClient<IHarvestingService, HarvestingApiService>()
                .ConfigurePrimaryHttpMessageHandler(handler => new HttpClientHandler { AutomaticDecompression = DecompressionMethods.GZip });

            services.AddHttpClient<IActivityService, ActivityApiService>()
                .ConfigurePrimaryHttpMessageHandler(handler => new HttpClientHandler { AutomaticDecompression = DecompressionMethods.GZip });

            services.AddHttpClient<IOperatorService, OperatorApiService>()
                .ConfigurePrimaryHttpMessageHandler(handler => new HttpClientHandler { AutomaticDecompression = DecompressionMethods.GZip });

            services.AddHttpClient<ITransportationEquipmentService, TransportationEquipmentApiService>()
                .ConfigurePrimaryHttpMessageHandler(handler => new HttpClientHandler { AutomaticDecompression = DecompressionMethods.GZip });

            services.AddHttpClient<ITrailerService, TrailerApiService>()
                .ConfigurePrimaryHttpMessageHandler(handler => new HttpClientHandler { AutomaticDecompression = DecompressionMethods.GZip });

            // Order has no effect here, since each interface is registered under its own name.
            services.AddHttpClient<ITeamService, TeamApiService>()
                .ConfigurePrimaryHttpMessageHandler(handler => new HttpClientHandler { AutomaticDecompression = DecompressionMethods.GZip });

            // Returning the collection allows chaining, for example
            // services.AddApplicationApiServices().AddApplicationServiceViews().
            return services;
        }
    }
}
