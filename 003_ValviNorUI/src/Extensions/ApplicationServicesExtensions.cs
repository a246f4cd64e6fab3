using ValviNor.Infrastructure.Auth.Interfaces;
using ValviNor.Infrastructure.BananaManagement.PlantationScope.Interfaces;
using ValviNor.UI.Auth.Sevices;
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
using ValviNor.Infrastructure.BananaManagement.FieldLossSurvey.Interfaces;
using ValviNor.Infrastructure.BananaManagement.UnitParcela.Interfaces;
using ValviNor.Infrastructure.BananaManagement.Variety.Interfaces;
using ValviNor.Infrastructure.BananaManagement.BusinessEntity.Interfaces;
using ValviNor.UI.BananaManagement.FieldLossSurvey.Services;
using ValviNor.UI.BananaManagement.UnitParcela.Services;
using ValviNor.UI.BananaManagement.Variety.Services;
using ValviNor.UI.BananaManagement.BananaEntity.Services;

namespace ValviNor.UI.Extensions
{
    public static class ApplicationServicesExtensions
    {
        /// <summary>
        /// Each call registers a typed client. The factory injects a fresh HttpClient into a new
        /// service instance, and pools and reuses the handlers underneath.
        /// </summary>
        public static IServiceCollection AddApplicationApiServices(this IServiceCollection services)
        {
            // Auth keeps the default primary handler, so its responses are not decompressed
            // automatically.
            services.AddHttpClient<IAuthService, AuthApiService>();
            // This handler decompresses gzip responses transparently, which matches the
            // Accept-Encoding: gzip header the API services add to each request.
            services.AddHttpClient<IHarvestProcessingService, HarvestProcessingApiService>()
                .ConfigurePrimaryHttpMessageHandler(handler => new HttpClientHandler { AutomaticDecompression = DecompressionMethods.GZip });

            services.AddHttpClient<IBananaPeriodService, BananaPeriodApiService>()
                .ConfigurePrimaryHttpMessageHandler(handler => new HttpClientHandler { AutomaticDecompression = DecompressionMethods.GZip });

            services.AddHttpClient<IStockKeepingItemService, StockKeepingItemApiService>()
                .ConfigurePrimaryHttpMessageHandler(handler => new HttpClientHandler { AutomaticDecompression = DecompressionMethods.GZip });

            services.AddHttpClient<IPlantationScopeService, PlantationScopeApiService>()
                .ConfigurePrimaryHttpMessageHandler(handler => new HttpClientHandler { AutomaticDecompression = DecompressionMethods.GZip });

            services.AddHttpClient<IProductService, ProductApiService>()
                .ConfigurePrimaryHttpMessageHandler(handler => new HttpClientHandler { AutomaticDecompression = DecompressionMethods.GZip });

            services.AddHttpClient<IFieldLossSurveyService, FieldLossSurveyApiService>()
                .ConfigurePrimaryHttpMessageHandler(handler => new HttpClientHandler { AutomaticDecompression = DecompressionMethods.GZip });

            services.AddHttpClient<IUnitParcelaService, UnitParcelaApiService>()
                .ConfigurePrimaryHttpMessageHandler(handler => new HttpClientHandler { AutomaticDecompression = DecompressionMethods.GZip });

            services.AddHttpClient<IVarietyService, VarietyApiService>()
                .ConfigurePrimaryHttpMessageHandler(handler => new HttpClientHandler { AutomaticDecompression = DecompressionMethods.GZip });

            services.AddHttpClient<IBananaEntityService, BananaEntityApiService>()
                .ConfigurePrimaryHttpMessageHandler(handler => new HttpClientHandler { AutomaticDecompression = DecompressionMethods.GZip });

            return services;
        }
    }
}
