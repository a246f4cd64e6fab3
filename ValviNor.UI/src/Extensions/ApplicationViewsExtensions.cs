/*
 * Registers the application's views in the container. MainView is a singleton, so every resolve
 * returns the one shared instance. The login, harvest processing, dataset and field loss survey
 * views are transient, so each resolve builds a new view.
 */
using ValviNor.UI.Auth.Views;
using Microsoft.Extensions.DependencyInjection;
using ValviNor.UI.Shared.Views;
using ValviNor.UI.BananaManagement.HarvestProcessing.Views;
using ValviNor.UI.BananaManagement.FieldLossSurvey.Views;

namespace ValviNor.UI.Extensions
{
    public static class ApplicationViewsExtensions
    {
        public static IServiceCollection AddApplicationServiceViews(this IServiceCollection services)
        {
            services.AddSingleton(typeof(MainView));
            services.AddTransient(typeof(LoginView));
            services.AddTransient(typeof(MaintainHarvestProcessingView));
            services.AddTransient(typeof(HarvestProcessingSelectView));
            services.AddTransient(typeof(DatasetSelectView));
            services.AddTransient(typeof(MaintainFieldLossSurveyView));
            services.AddTransient(typeof(FieldLossSurveySelectView));
            return services;
        }
    }
}
