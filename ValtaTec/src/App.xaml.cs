using System.Windows;
using SelsaLor.Lic.Service.Interfaces;
using SelsaLor.Lic.Service.Services;
using SelsaLor.Lifetime;
using SelsaLor.Lifetime.Interfaces;
using SelsaLor.Lifetime.Services;
using Unity;

namespace ValtaTec
{
    /// <summary>
    /// Interaction logic for App.xaml: registers the services and the main window in the shared
    /// container, then shows the main window.
    /// </summary>
    public partial class App : Application
    {
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            IUnityContainer container = LifetimeService.Instance.Container;
            container.RegisterInstance<ILoggerService>(new LoggerService());
            container.RegisterInstance<IBSkyLicService>(new BSkyLicService());
            container.RegisterInstance<IBSkyFloatingLicenseService>(new BSkyFloatingLicenseService());
            Window1 mainWindow = new Window1();
            container.RegisterInstance(mainWindow);
            mainWindow.Show();
        }
    }
}
