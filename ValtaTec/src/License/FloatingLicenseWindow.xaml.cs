/*
 * Hosts the floating-license control in a window and copies the control's message into the main
 * window's status bar, once after the control is built and again on each close. Closing can be
 * turned into hiding: while ismainappclosed is false, the close is cancelled and the window only
 * hides, so the same instance and its control stay alive for reuse.
 */
using System.Windows;
using System.Windows.Controls;
using SelsaLor.Lic.Service.Interfaces;
using SelsaLor.Lic.Service.Services;
using Microsoft.Win32;
using System.ComponentModel;
using Unity;

using SelsaLor.Lifetime;
using SelsaLor.Lifetime.Interfaces;
using SelsaLor.Lifetime.Services;

namespace ValtaTec.License
{
    /// <summary>
    /// Interaction logic for FloatingLicenseWindow.xaml
    /// </summary>
    public partial class FloatingLicenseWindow : Window
    {
        SelsaLorFloatingLicUI floatingLicUI;
        ILoggerService logService = LifetimeService.Instance.Container.Resolve<ILoggerService>();
        IBSkyLicService licService = LifetimeService.Instance.Container.Resolve<IBSkyLicService>();
        IBSkyFloatingLicenseService floatingLic = LifetimeService.Instance.Container.Resolve<IBSkyFloatingLicenseService>();
        Window1 mwindow = LifetimeService.Instance.Container.Resolve<Window1>();
        bool ismainappclosed = true;
        public FloatingLicenseWindow()
        {
            InitializeComponent();

            // The busy cursor is shown only while the floating-license control is being
            // constructed with this window passed to it.
            SelsaLorMouseBusyHandler.ShowMouseBusy();
            floatingLicUI = new SelsaLorFloatingLicUI(this);
            SelsaLorMouseBusyHandler.HideMouseBusy(false);
            licgrid.Children.Add(floatingLicUI);
            // A null Message leaves the status bar as it was.
            if(floatingLicUI.Message != null)
            {
                mwindow.setLicInfoInStatusBar(floatingLicUI.Message);
            }
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            if (!ismainappclosed)
            {
                e.Cancel = true;
                Hide();
            }
            if (floatingLicUI.Message != null)
            {
                mwindow.setLicInfoInStatusBar(floatingLicUI.Message);
            }
        }
    }
}
