/*
 * Builds the dependency injection container, stores it in the static ServiceProvider that
 * presenters use to resolve views and services, then runs the main window with its presenter
 * attached.
 */
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Windows.Forms;
using ValviNor.UI.Extensions;

namespace ValviNor.UI
{
    static class Program
    {
        public static IServiceProvider ServiceProvider { get; set; }

        public static ServiceCollection services { get; private set; }

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            services = new ServiceCollection();
            ConfigureServices(services);
            ServiceProvider = services.BuildServiceProvider();

            var mainView = ServiceProviderServiceExtensions.GetRequiredService<MainView>(ServiceProvider);
            // The presenter is only a local, yet stays reachable through the handlers it attaches
            // to the view's events; it must be created before Run so Load and Shown reach it.
            var mainPresenter = new MainPresenter(mainView);            
            Application.Run(mainView);
        }

        private static void ConfigureServices(IServiceCollection services)
        {
            services.AddApplicationApiServices();           
            services.AddApplicationServiceViews();
        }
    }
}
